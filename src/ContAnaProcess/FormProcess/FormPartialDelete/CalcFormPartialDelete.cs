/*
 * Shortens one form by cutting it at a single picked point. Depending on the delete pattern, it
 * keeps either the part from the form's start to that point or the part from that point to its
 * end. AddCalcPoint keeps at most one picked point, IsExecute allows a run only while that point
 * is buffered, and CalcPointUndo clears the result once the point is removed. Execute slices the
 * points, rejects slices under five points, shifts the source form's discontinuity indices into
 * the kept part and hides the source form. Preview draws the same slice before the run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialDeletePattern;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPartialDelete;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPartialDelete
{
    /// <summary>
    /// 一部削除演算
    /// </summary>
    [Serializable]
    public class CalcFormPartialDelete : FormProcessElement
    {
        /// <summary>
        /// 演算条件パネルで表示するラベル名を返す
        /// </summary>        
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.ProfileOperation; }
        }

        /// <summary>
        /// 一部削除条件
        /// </summary>
        [XmlElement(ElementName = "PatterntCond")]
        public PartialDeletePatternCond PatternCond
        {
            get { return moPatterntCond; }
            set { moPatterntCond = value; }
        }
        [NonSerialized]
        private PartialDeletePatternCond moPatterntCond = PartialDeletePatternCond.NewDefault();

        /// <summary>
        /// 一部削除演算クラスコンストラクタ
        /// </summary>
        public CalcFormPartialDelete() : base()
        {
            // The recalc, error-band and display conditions come from the shared process defaults,
            // and SaveDefault writes the same three back, so both lists must stay in step.
            FormProcessDefaultCond oDefaultCond = FormProcessDefaultCond.NewDefault();
            RecalcCond.Copy(oDefaultCond.RecalcCond);
            ErrorBandCond.Copy(oDefaultCond.ErrorBandCond);
            DisplayCondFrmElementCond.Copy(oDefaultCond.DisplayCondFrmElementCond);
        }

        /// <summary>
        /// 演算実行、再演算前の前処理
        /// </summary>        
        public override void Init()
        {
            // Only earlier results are cleared here; unlike form composition, no candidate list or
            // target number is set up.
            ClearResult();
        }

        /// <summary>
        /// 演算実行後の演算実行フラグを返す
        /// </summary>
        public override bool IsProcessExec
        {
            get
            {
                // 形状データ選択表で選択されている形状データを演算対象形状データにする
                if (ContAnaManager.FormDataManager.SelectFormNumber != 0)
                {
                    // Running needs only a form selected in the table; the cut point itself is
                    // checked separately by IsExecute.
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 演算タイプを返すプロパティ
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.FormPartialDelete; }
        }

        /// <summary>
        /// 演算名リソースのキーを返すプロパティ
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_FormPartialDelete"; }
        }

        /// <summary>演算メニュー用アイコン</summary>
        private static Icon moIcon = new Icon(typeof(CalcFormPartialDelete), "CalcFormPartialDelete.ico");
        /// <summary>
        /// 演算メニュー用アイコンを扱うプロパティ
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// クローン作成メソッド
        /// </summary>
        /// <returns>クローン</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcFormPartialDelete();
        }

        /// <summary>
        /// 演算点入力を行うか取得するプロパティ
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return true; }
        }

        /// <summary>
        /// 演算に有効な入力形状データの情報を取得する
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo(E_InputType.FormPoint, true, false, false, false, false); }
        }

        /// <summary>
        /// 全ての形状データが演算対象形状データとなるか
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return false; }
        }

        /// <summary>
        /// 演算対象の形状番号のみを演算再入対象とするか
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// ＣＡＤ演算点入力前に表示演算で必要とする形状データを表示するかどうか
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>原点を表示するかどうか</summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 演算点入力時に入力演算点を扱うメソッド
        /// </summary>        
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // The buffer never holds more than one point, so a new pick replaces the previous one
            // instead of adding a second cut position.
            if (CalcPointBuffer.Count == 1)
            {
                CalcPointBuffer.RemoveAt(0);
            }
            CalcPointBuffer.Add(obj);
        }

        /// <summary>
        /// 形状データ演算引数指定で演算結果が使用可能かを取得する
        /// </summary>
        /// <returns></returns>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            return false;
        }

        /// <summary>計算結果表示エリアの座標種別を取得するメソッド</summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>
        /// 演算条件の変更メニューが実行可能かどうか
        /// </summary>
        public override bool IsChangeCalcCondMenu
        {
            get { return true; }
        }

        /// <summary>
        ///  演算削除メニュー情報の演算削除が実行可能かどうか
        /// </summary>
        public override bool IsDeleteCalcDataMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 演算条件表示パネルプロパティ
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                CtlFormPartialDeleteCondview obj = new CtlFormPartialDeleteCondview();
                // A new view is built on every read and filled from the current delete pattern.
                obj.InitData(PatternCond);
                return obj;
            }
        }

        /// <summary>
        /// 再演算可能かを扱うプロパティ
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // A run is allowed only while exactly one cut point is buffered; CalcPointUndo
                // uses this result to decide whether to drop the previous result.
                if (CalcPointBuffer.Count == 1)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 演算を行うメソッド
        /// </summary>
        protected override void Execute()
        {
            // Takes the single buffered point; its PointIndex is an index into the form's point
            // list in the current coordinate mode.
            IFormPointResult oFormPointResult = CalcPointBuffer.CalcPointList[0] as IFormPointResult;
            PointArray2d oPointArray = null;

            // Pattern0 keeps indices 0 through the picked index; Pattern1 keeps the picked index through
            // the last point. The picked point stays in both.
            if (PatternCond.PatternType == PartialDeletePatternCond.E_PartialDeletePatternType.Pattern0)
            {
                oPointArray = PointArray2d.FromToPoint(
                    ContAnaManager.FormDataManager.FormPointList(CoordinateMode, FormNumber), 0, oFormPointResult.PointIndex);
            }
            else
            {
                oPointArray = PointArray2d.FromToPoint(
                    ContAnaManager.FormDataManager.FormPointList(CoordinateMode, FormNumber),
                    oFormPointResult.PointIndex, ContAnaManager.FormDataManager.FormPointLength(CoordinateMode, FormNumber) - 1);
            }
            // Slices shorter than five points are rejected. With Pattern0 and a pick at index 3,
            // the kept points are 0 through 3, four in all, so the run fails with this error.
            if (oPointArray.Length() < 5)
            {
                throw new TimsErrorException("E0118400");
            }

            ResultFormDataContAna.MeasureData.Point2d = oPointArray;

            // nStart and nEnd repeat the bounds used for the slice above, so the discontinuity
            // window matches the kept points; both places must change together.
            int nStart = 0;
            int nEnd = 0;

            if (PatternCond.PatternType == PartialDeletePatternCond.E_PartialDeletePatternType.Pattern0)
            {
                nStart = 0;
                nEnd = oFormPointResult.PointIndex;
            }
            else
            {
                nStart = oFormPointResult.PointIndex;
                nEnd = ContAnaManager.FormDataManager.FormPointLength(CoordinateMode, FormNumber) - 1;
            }

            // 不連続点設定
            List<int> moDiscontinuity = ContAnaManager.ConnectDataDiscontinuityPoint(FormNumber).DiscontinuityList;
            // The result's discontinuity data is cleared before rebuilding, so only breaks that
            // fall inside the kept slice remain.
            ResultFormDataContAna.DiscontinuityPointData.Clear();
            foreach (int no in moDiscontinuity)
            {
                // Only breaks strictly after nStart are kept, so a break on the first kept point
                // is dropped. With a Pattern1 cut at index 40, a break at 60 becomes 20 and a break at
                // 40 is discarded.
                if (no > nStart && no <= nEnd)
                {
                    // The length passed here is that of the kept slice, so the shifted index is
                    // checked against the shortened form and not against the source.
                    ResultFormDataContAna.DiscontinuityPointData.AddDicontinuityPoint(no - nStart, oPointArray.Length());
                }
            }

            // 非表示にする形状番号のリスト
            HideFormNumberList.Clear();
            // Only the source form is hidden; the shortened result takes its place on display.
            HideFormNumberList.Add(FormNumber);
        }

        /// <summary>再演算において削除(非表示)する形状番号リスト</summary>
        internal override List<int> DispFormNumberList_DeleteProcess
        {
            get
            {
                // During recalculation only the single source form is removed from display, which
                // matches Execute's hide list.
                return new List<int>()
                {
                    FormNumber,
                };
            }
        }

        /// <summary>
        /// 演算メニュー内の初期演算時と再演算時の説明を返すプロパティ
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_SetDeletePoint"; }
        }

        /// <summary>
        /// 演算条件チェック
        /// </summary>
        public override void CheckData()
        {
            base.CheckData();

            // After the base checks, the delete pattern condition checks its own settings.
            PatternCond.CheckData();
        }

        /// <summary>
        /// 複製メソッド
        /// </summary>
        /// <param name="oBaseContAnaProcess">演算条件</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The cast throws InvalidCastException unless the source is also a
            // CalcFormPartialDelete.
            CalcFormPartialDelete oCalcFormPartialDelete = (CalcFormPartialDelete)oBaseContAnaProcess;

            // Only the delete pattern is copied here; the buffered cut point is not part of this
            // copy.
            PatternCond.Copy(oCalcFormPartialDelete.PatternCond);
        }

        /// <summary>
        /// デフォルト条件保存処理
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();

            //共通条件
            FormProcessDefaultCond oDefaultCond = FormProcessDefaultCond.NewDefault();
            oDefaultCond.RecalcCond.Copy(RecalcCond);
            oDefaultCond.ErrorBandCond.Copy(ErrorBandCond);
            oDefaultCond.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);
            oDefaultCond.SaveDefault();
            //演算固有条件            
            PatternCond.SaveDefault();
        }

        /// <summary>
        /// 再演算条件チェック
        /// </summary>
        /// <param name="obj">演算条件</param>
        /// <returns>チェック結果</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // The base check and the delete pattern together decide whether a rerun is needed.
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }

            // Apart from the base check, only a change of delete pattern marks the conditions as
            // different.
            if (PatternCond.PatternType != ((CalcFormPartialDelete)obj).PatternCond.PatternType)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 演算ログＩＤプロパティ
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0118400"; }
        }

        /// <summary>
        /// そのままのデータで演算できるか
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return true; }
        }

        /// <summary>
        /// パターンの表示(削除イメージ)
        /// </summary>
        /// <param name="oResultDrawControl"></param>
        /// <param name="eLayer"></param>
        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
            // The preview follows the same slice rules as Execute. When the buffered entry is not
            // a form point result, the cast yields null and nothing is drawn.
            IFormPointResult oFormPointResult = CalcPointBuffer.CalcPointList[0] as IFormPointResult;
            if (oFormPointResult != null)
            {
                PointArray2d oPointArray = null;

                if (PatternCond.PatternType == PartialDeletePatternCond.E_PartialDeletePatternType.Pattern0)
                {
                    oPointArray = PointArray2d.FromToPoint(
                        ContAnaManager.FormDataManager.FormPointList(CoordinateMode, FormNumber), 0, oFormPointResult.PointIndex);
                }
                else
                {
                    oPointArray = PointArray2d.FromToPoint(
                        ContAnaManager.FormDataManager.FormPointList(CoordinateMode, FormNumber),
                        oFormPointResult.PointIndex, ContAnaManager.FormDataManager.FormPointLength(CoordinateMode, FormNumber) - 1);
                }
                // The kept part is drawn on the selection layer as a solid curve of width 2.0 in
                // the preview colour, showing what will remain after the cut.
                oResultDrawControl.DrawCurve(E_TargetLayer.Selection,
                    oPointArray,
                    DashStyle.Solid, 2.0f, ContAnaManager.CalcElementDisplayCond.ElementCommonCond.PreviewColor);
            }
        }

        /// <summary>
        /// ヘルプ機能で名称で検索を実行した時のマップ文書IDを返すプロパティ
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607120300; }
        }

        /// <summary>
        /// 演算点取消処理
        /// </summary>
        public override void CalcPointUndo()
        {
            // After the base undo removes the point, a process that can no longer run also drops
            // its previous result, so no result from the removed cut point remains.
            base.CalcPointUndo();

            if (!IsExecute)
            {
                ClearResult();
            }
        }
    }
}
