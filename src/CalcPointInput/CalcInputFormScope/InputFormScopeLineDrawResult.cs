/*
 * Stores the range chosen by the line-draw range input. It keeps the entered indices as
 * SearchStartPointIndex and SearchEndPointIndex alongside the base class's StartPointIndex and
 * EndPointIndex. The search values are written as XML elements and each is held in a CheckInt
 * bounded to 0 through int.MaxValue. When computed data is rebuilt, UpdateCalcPoint maps the
 * search values back to current point indices. Moving the range copies the base end index into the
 * stored end search value.
 */
using System;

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
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

using Brasanor.Selrazo.Tims.Dtp;
using Brasanor.Selrazo.Tims.Log;

using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope
{
    /// <summary>
    /// InputFormScopeLineDrawResult.cs
    /// ３ライン描画範囲入力の結果イメージのクラスを提供します。
    /// </summary>
    [Serializable]
    public class InputFormScopeLineDrawResult : InputFormScopeCollationResult
    {
        #region プロパティ処理

        /// <summary>
        /// ユーザー選択の計測開始データを取得・設定を行います。
        /// </summary>
        [XmlElement(ElementName="SearchStartPointIndex")]
        public int SearchStartPointIndex
        {
            // Reads and writes go through the CheckInt, which is created with a range of 0 to
            // int.MaxValue.
            get { return moCheckSearchStartPointIndex.Data; }
            set { moCheckSearchStartPointIndex.Data = value; }
        }

        /// <summary>
        /// ユーザー選択の計測終了データを取得・設定を行います。
        /// </summary>
        [XmlElement(ElementName = "SearchEndPointIndex")]
        public int SearchEndPointIndex
        {
            // Same CheckInt-backed storage as the start value.
            get { return moCheckSearchEndPointIndex.Data; }
            set { moCheckSearchEndPointIndex.Data = value; }
        }

        #endregion

        #region チェック値の変数宣言

        /// <summary> ユーザー選択の計測開始データ範囲指定チェッククラス  </summary>
        [NonSerialized]readonly CheckInt moCheckSearchStartPointIndex = new CheckInt(0, 0, int.MaxValue, "");

        /// <summary> ユーザー選択の計測終了データ範囲指定チェッククラス  </summary>
        [NonSerialized]readonly CheckInt moCheckSearchEndPointIndex = new CheckInt(0, 0, int.MaxValue, "");

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary> 
        /// デフォルトコンストラクタ
        /// </summary>
        public InputFormScopeLineDrawResult()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna"> これを保持する親画面 </param>
        /// <param name="iStartPointIndex"> 開始計測点 </param>
        /// <param name="iEndPointIndex"> 終了計測点 </param>
        public InputFormScopeLineDrawResult(FrameContAna oFrameContAna, int iStartPointIndex, int iEndPointIndex)
            : base(oFrameContAna, iStartPointIndex, iEndPointIndex)
        {
            // The same indices are also kept as search values, so UpdateCalcPoint can map them to
            // indices again later.
            this.SearchStartPointIndex = iStartPointIndex;
            this.SearchEndPointIndex = iEndPointIndex;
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
            // The base copy runs first; the as-cast yields null for another result type, and
            // reading its properties then throws, so obj must be an InputFormScopeLineDrawResult.
            base.Copy(obj);

            InputFormScopeLineDrawResult oTmp = obj as InputFormScopeLineDrawResult;
            this.SearchStartPointIndex = oTmp.SearchStartPointIndex;
            this.SearchEndPointIndex = oTmp.SearchEndPointIndex;
        }

        #endregion

        #region データの正当性チェック

        /// <summary>
        /// 初期化の中で使用しているチェッククラスの
        /// データの整数性・データの範囲をチェックします。
        /// </summary>
        public override void CheckData()
        {
            // Only the base checks run; no further checks are added here.
            base.CheckData();
        }

        #endregion

        #region マウス処理

        /// <summary>
        /// カーソルを前に移動
        /// </summary>
        /// <returns> 実行可否 </returns>
        public override bool MoveBefore()
        {
            // The base class moves the range and reports whether it did.
            bool bRet = base.MoveBefore();

            // Only the end search value follows EndPointIndex, and this runs even when the base
            // move failed; SearchStartPointIndex keeps its value.
            this.SearchEndPointIndex = this.EndPointIndex;

            // メニューのツールバー更新
            ContAnaMenuTool.OnInputCalcPointStateEvent();

            return bRet;
        }

        /// <summary>
        /// カーソルを後ろに移動
        /// </summary>
        /// <returns> 実行可否 </returns>
        public override bool MoveBack()
        {
            // Mirror of MoveBefore in the other direction.
            bool bRet = base.MoveBack();

            this.SearchEndPointIndex = this.EndPointIndex;

            // メニューのツールバー更新
            ContAnaMenuTool.OnInputCalcPointStateEvent();


            // The base's success flag is returned unchanged after the end value and toolbar are
            // refreshed.
            return bRet;
        }

        #endregion

        #region 計測点更新処理

        /// <summary>
        /// 計算データが消えてしまったとき再作成する
        /// 計測範囲を変更するときに起こる
        /// </summary>
        public override void UpdateCalcPoint()
        {
            try
            {
                //計測範囲を求める
                this.StartPointIndex = ContAnaManager.SearchIteractionPointIndex(this.SearchStartPointIndex);
                // Each stored search value goes through SearchIteractionPointIndex again, so the
                // indices follow the recomputed data rather than the old positions.
                this.EndPointIndex = ContAnaManager.SearchIteractionPointIndex(this.SearchEndPointIndex);

                // The drawing data is rebuilt from the new indices.
                this.UpdataDrawCalcPoint();
            }
            //登録データを修復できない場合は結果クラスを削除
            catch(CheckValueException oCheckEx)
            {
                // A CheckValueException while setting the indices is rethrown as a
                // TimsErrorException with code E0120801, wrapping the original.
                throw new TimsErrorException("E0120801",oCheckEx);
            }
        }

        #endregion

        #region 選択した点データ取得

        /// <summary>
        /// 描画への表示時の計測点座標を取得する
        /// X→指定したの計測点
        /// Z→周波数特性の計算結果
        /// </summary>
        internal override Point2d GetActivePoint
        {
            get
            {

                Point2d oWork = new Point2d();
                // Uses EndPointIndex, so this result's active point is the end of the range, and
                // the index must lie within PointReturnDataList.
                PointReturnData oReturnData = ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult.PointReturnDataList[EndPointIndex];

                //マウスで指定した箇所の配列の番号を大体とする
                oWork.X = EndPointIndex;
                // X is the end index and Z the Deviation at it, matching the input class's
                // GetSelectPoint.
                oWork.Z = oReturnData.Deviation;

                return oWork;

            }
        }

        #endregion

        #endregion

    }
}
