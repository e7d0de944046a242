using System;


using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;


using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

using Brasanor.Selrazo.Tims.Drawing;

using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.CalcSurf;
using Brasanor.Selrazo.CadConvert;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Number;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

using Brasanor.Selrazo.Tims.Dtp;

using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputMouseParallelMove
{
    /// <summary>
    /// InputMouseParallelMoveResult.cs
    /// 計測データ指定子クラス（マウスでの平行移動）のうちの
    /// 計測データの計算結果イメージのクラスを提供します。
    /// </summary>
    [Serializable]
    public class InputMouseParallelMoveResult : CalcPointInputTypeResult
    {
        #region データプロパティ

        /// <summary>
        /// 計測開始データを取得・設定を行います。
        /// </summary>
        public SerializablePoint2d CalcMoveStartPoint
        {
            get { return moCalcMoveStartPoint; }
            set { moCalcMoveStartPoint = value; }
        }

        /// <summary>
        /// 計測終了点データを取得・設定を行います。
        /// </summary>
        public SerializablePoint2d CalcMoveEndPoint
        {
            get { return moCalcMoveEndPoint; }
            set { moCalcMoveEndPoint = value; }
        }

        #endregion

        #region 計測線データ変数

        /// <summary>
        /// 計測開始線
        /// </summary>
        SerializablePoint2d moCalcMoveStartPoint = new SerializablePoint2d();

        /// <summary>
        /// 計測終了線
        /// </summary>
        SerializablePoint2d moCalcMoveEndPoint = new SerializablePoint2d();

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public InputMouseParallelMoveResult()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna"> これを保持する親画面 </param>
        /// <param name="oMoveStartPoint"> 並行移動の開始点 </param>
        /// <param name="oMoveEndPoint"> 並行移動の終了点 </param>
        public InputMouseParallelMoveResult(FrameContAna oFrameContAna,
                                        IRPoint2d oMoveStartPoint, IRPoint2d oMoveEndPoint) 
                                            : base(oFrameContAna)
        {
            // Coordinates are copied into owned points, so later mutation of the input's end point
            // does not reach this result.
            this.CalcMoveStartPoint.Copy(oMoveStartPoint);
            this.CalcMoveEndPoint.Copy(oMoveEndPoint);
        }

        #endregion

        #region 結果イメージ処理
        
        #region コピー処理

        /// <summary>
        /// コピー処理
        /// </summary>
        /// <param name="obj"> コピーする結果イメージ </param>
        public override void Copy(CalcPointInputTypeResult obj)
        {
            base.Copy(obj);

            InputMouseParallelMoveResult oTmp = (InputMouseParallelMoveResult)obj;
            // This is a direct cast, so copying from another result type throws
            // InvalidCastException.
            this.CalcMoveStartPoint.Copy(oTmp.CalcMoveStartPoint);
            this.CalcMoveEndPoint.Copy(oTmp.CalcMoveEndPoint);
        }

        #endregion

        #region データの正当性チェック

        /// <summary>
        /// データのチェック処理を行います。この機能は初期化の中で使用しているチェッククラスの
        /// データの整数性・データの範囲をチェックします。
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();
            this.CalcMoveStartPoint.CheckData();
            this.CalcMoveEndPoint.CheckData();
        }

        #endregion

        #region 移動処理

        /// <summary>
        /// 移動処理（データ変更がある場合は、前の移動先の描画データは削除されます。）
        /// 本クラスのデータを変更すると、このクラスの親クラスが食い違いを
        /// おこしうる！
        /// 
        /// ということで、マウスで並行移動する場合はやらないこととする
        /// </summary>
        public override bool IsMove
        {
            // Moving would change this result's data after it was added, and that data could then
            // disagree with its parent, so moving is always off.
            get { return false; }
        }

        #endregion

        #region 自動拡大処理

        /// <summary>
        /// 自動拡大処理が必要かどうか
        /// なし
        /// この後に、絵はかかれるし、その都度絵がなくなるのはおかしい
        /// </summary>
        public override bool IsAutoExpand
        {
            // Auto expand is off, because the view is redrawn after this and would otherwise lose
            // the picture each time.
            get { return false; }
        }

        #endregion

        #region 描画処理

        /// <summary>
        /// 結果イメージをデータの分だけ描画する
        /// </summary>
        /// <param name="obj"> 補正・結果描画画面クラス </param>
        /// <param name="eLayer"> 描画対象のレイヤ番号 </param>
        /// <param name="oColor"> 描画色 </param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor)
        {
            //何もしない
        }

        /// <summary>
        /// 結果を選択状態で描画
        /// </summary>
        /// <param name="obj"> 補正・結果描画画面クラス </param>
        /// <param name="eLayer"> 描画対象のレイヤ番号 </param>
        public override void SelectDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            //何もしない
        }

        /// <summary>
        /// 結果アクティブ状態で描画
        /// </summary>
        /// <param name="obj"> 補正・結果描画画面クラス </param>
        /// <param name="eLayer"> 描画対象のレイヤ番号 </param>
        public override void ActiveDraw(IResultDrawControl obj, E_TargetLayer eLayer)
        {
            //何もしない
        }

        #endregion

        #region 計測点計算処理

        /// <summary>
        /// 現在もっている計測データをもとに、計測点情報を更新します。
        /// </summary>
        /// <param name="oObj"> 計算結果情報を保持するクラス </param>
        public override void AddCalcPointResult(CalcPointBitArrayInfo oObj)
        {
            //一番最初の計測点からの移動線からずれる幅を計算する
            oObj.AddManualPoint(this.CalcMoveStartPoint.X - this.CalcMoveEndPoint.X, 
                                this.CalcMoveStartPoint.Z - this.CalcMoveEndPoint.Z);
        }

        /// <summary>
        /// 異常点を削除
        /// </summary>
        /// <param name="oSigmaObj"> 正当性確認オブジェクト </param>
        /// <param name="oObj"> 計算結果情報を保持するクラス </param>
        public override void RemoveUbnormalPoints(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            //異常点はないので、何もしない
        }

        /// <summary>
        /// 計算対象となる計測点の間に異常点が含まれないように、計測可能範囲内で範囲を拡張する
        /// </summary>
        /// <param name="oSigmaObj"> 正当性確認オブジェクト </param>
        /// <param name="oObj"> 計算結果情報を保持するクラス </param>
        public override void ExpandPointsRange(ISigmaValueCheck oSigmaObj, CalcPointBitArrayInfo oObj)
        {
            //異常点はないので、何もしない
        }
        
        #endregion

        #region 計測点更新処理

        /// <summary>
        /// 計算データが消えてしまったとき再作成する
        /// 計測範囲を変更するときに起こる
        /// </summary>
        public override void UpdateCalcPoint()
        {
            // 何もしない
        }

        /// <summary>
        /// 描画データ作成・更新
        /// </summary>
        public override void UpdataDrawCalcPoint()
        {
            // 何もしない
        }

        #endregion

        /// <summary>
        /// 空の結果
        /// </summary>
        internal static InputMouseParallelMoveResult Empty = new InputMouseParallelMoveResult();

        #endregion

    }
}
