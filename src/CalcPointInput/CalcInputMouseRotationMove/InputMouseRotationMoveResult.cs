/*
 * Holds the outcome of a mouse rotation drag as three serializable points (center, start and end)
 * and feeds them into point calculation. The four-argument constructor and Copy both write into
 * the result's own SerializablePoint2d instances through their Copy methods instead of replacing
 * them. CheckData runs the base check and then each point's check. AddCalcPointResult registers
 * the three points as manual points. The drawing, outlier, range and update overrides are all
 * empty, and IsMove and IsAutoExpand are false. Empty is a shared instance built with the
 * parameterless constructor.
 */
using System;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputMouseRotationMove
{
    /// <summary>
    /// ポイント算出入力タイプ:[マウス回転移動]の結果情報クラス
    /// </summary>
    [Serializable]
    public class InputMouseRotationMoveResult
        : CalcPointInputTypeResult
    {
        /// <summary>
        /// シリアル化用回転中心点
        /// </summary>
        private SerializablePoint2d moCalcRotationCenterPoint = new SerializablePoint2d();
        /// <summary>
        /// シリアル化用回転開始点
        /// </summary>
        private SerializablePoint2d moCalcRotationStartPoint = new SerializablePoint2d();
        /// <summary>
        /// シリアル化用回転終了点
        /// </summary>
        private SerializablePoint2d moCalcRotationEndPoint = new SerializablePoint2d();
        /// <summary>
        /// 回転中心点取得設定
        /// </summary>
        public SerializablePoint2d CalcRotationCenterPoint
        {
            // Unlike the constructor and Copy, this setter swaps the instance itself rather than
            // copying into it.
            get { return moCalcRotationCenterPoint; }
            set { moCalcRotationCenterPoint = value; }
        }
        /// <summary>
        /// 回転開始点取得設定
        /// </summary>
        public SerializablePoint2d CalcRotationStartPoint
        {
            get { return moCalcRotationStartPoint; }
            set { moCalcRotationStartPoint = value; }
        }
        /// <summary>
        /// 回転終了点取得設定
        /// </summary>
        public SerializablePoint2d CalcRotationEndPoint
        {
            get { return moCalcRotationEndPoint; }
            set { moCalcRotationEndPoint = value; }
        }
        #region - 空オブジェクト -

        /// <summary>
        /// 空オブジェクト
        /// </summary>
        internal static InputMouseRotationMoveResult Empty = new InputMouseRotationMoveResult();

        #endregion

        #region - [コンストラクタ] -

        /// <summary>
        /// ポイント算出入力タイプ:[マウス回転移動]の結果情報クラスの新しいインスタンスを初期化します
        /// </summary>
        public InputMouseRotationMoveResult()
        {
        }

        /// <summary>
        /// ポイント算出入力タイプ:[マウス回転移動]の結果情報クラスの新しいインスタンスを初期化します
        /// </summary>
        /// <param name="oFrameContAna">コンタクトメイン画面クラス</param>
        /// <param name="oRotationCenter">回転中心点</param>
        /// <param name="oRotationStartPoint">回転開始点</param>
        /// <param name="oRotationEndPoint">回転終了点</param>
        public InputMouseRotationMoveResult(FrameContAna oFrameContAna, IRPoint2d oRotationCenter, IRPoint2d oRotationStartPoint, IRPoint2d oRotationEndPoint)
            : base(oFrameContAna)
        {
            // Each point is copied into the field's existing instance in the order center, start,
            // end; the IRPoint2d arguments themselves are not kept.
            CalcRotationCenterPoint.Copy(oRotationCenter);
            CalcRotationStartPoint.Copy(oRotationStartPoint);
            CalcRotationEndPoint.Copy(oRotationEndPoint);
        }
        #endregion

        #region - メソッド -

        /// <summary>
        /// コピー処理
        /// </summary>
        /// <param name="obj">コピーもとオブジェクト</param>
        public override void Copy(CalcPointInputTypeResult obj)
        {
            // base.Copy runs first. If obj is a different result type, the cast below then throws
            // InvalidCastException after the base part has already been copied.
            base.Copy(obj);

            InputMouseRotationMoveResult moResultData = (InputMouseRotationMoveResult)obj;
            // The values are copied into this result's own point instances, so later changes to
            // obj's points through their setters do not reach this result.
            CalcRotationCenterPoint.Copy(moResultData.CalcRotationCenterPoint);
            CalcRotationStartPoint.Copy(moResultData.CalcRotationStartPoint);
            CalcRotationEndPoint.Copy(moResultData.CalcRotationEndPoint);
        }

        /// <summary>
        /// データ検査
        /// </summary>
        public override void CheckData()
        {
            // The base data is checked first, then the center, start and end points in that order.
            base.CheckData();
            CalcRotationCenterPoint.CheckData();
            CalcRotationStartPoint.CheckData();
            CalcRotationEndPoint.CheckData();
        }

        #endregion

        #region - プロパティ -
        /// <summary>
        /// 移動可否
        /// </summary>
        /// <returns>trueの場合移動可能</returns>
        public override bool IsMove { get { return false; } }
        #endregion

        #region - 描画 -
        /// <summary>
        /// 自動ポイント展開可能の有無
        /// </summary>
        /// <returns></returns>
        public override bool IsAutoExpand { get { return false; } }

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <param name="eLayer">対象レイヤー</param>
        /// <param name="oColor">色指定</param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
        {
        }

        /// <summary>
        /// 選択表示描画
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <param name="eLayer">描画対象レイヤー</param>
        public override void SelectDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
        }

        /// <summary>
        /// アクティブ表示描画
        /// </summary>
        /// <param name="obj">描画オブジェクト</param>
        /// <param name="eLayer">描画対象レイヤー</param>
        public override void ActiveDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
        }
        #endregion

        #region - ポイント情報 -

        /// <summary>
        /// ポイントの新規登録(ポイント情報)
        /// </summary>
        /// <param name="oObj">登録先オブジェクト</param>
        public override void AddCalcPointResult(CalcPointBitArrayInfo oObj)
        {
            // Points are added in the order center, start, end, each using its X and Z
            // coordinates. Nothing is filtered, so coinciding points are all added as they are.
            oObj.AddManualPoint(CalcRotationCenterPoint.X, CalcRotationCenterPoint.Z);
            oObj.AddManualPoint(CalcRotationStartPoint.X, CalcRotationStartPoint.Z);
            oObj.AddManualPoint(CalcRotationEndPoint.X, CalcRotationEndPoint.Z);
        }

        /// <summary>
        /// 異常値削除
        /// </summary>
        /// <param name="oSigmaObj">シグマ値</param>
        /// <param name="oObj">CalcPoint情報</param>
        public override void RemoveUbnormalPoints(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
        }

        /// <summary>
        /// ポイント範囲拡大
        /// </summary>
        /// <param name="oSigmaObj">シグマ値</param>
        /// <param name="oObj">CalcPoint情報</param>
        public override void ExpandPointsRange(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
        }

        /// <summary>
        /// Calculation情報の更新
        /// </summary>
        public override void UpdateCalcPoint()
        {
        }

        /// <summary>
        /// 描画対象Calculation情報の更新
        /// </summary>
        public override void UpdataDrawCalcPoint()
        {
        }
        #endregion
    }
}
