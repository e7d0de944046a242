/*
 * Smooths the point data of one form into a result form. ExecuteMessageOutput refuses to run when
 * no form is selected. SaveExecuteInfo records the selected form as TargetFormNumber, which
 * FormNumber then returns. Execute reads that form's points under CoordinateMode, stores the
 * smoothed points as the result form's measure data, and hides the source form. Deleting the
 * element shows the source form again. The smoothing condition is saved through the SmoothingCond
 * XML property, and the calculation condition node edits it through CtlCalcSmoothingCond.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Smoothing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName.ElementLabelNameCond;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.Smoothing
{
    /// <summary>
    /// 平滑化要素クラス：選択した形状データを平滑化した形状データを作る
    /// </summary>
    [Serializable]
    public class CalcSmoothing : FormProcessElement
    {
        #region プロパティ

        /// <summary>
        /// アイコン
        /// </summary>
        static private Icon moIcon = new Icon(typeof(CalcSmoothing), "CalcSmoothing.ico");

        /// <summary>
        /// アイコン
        /// </summary>
        public override Icon Icon
        {
            // One icon is shared by every instance. It is loaded once from the resource named
            // CalcSmoothing.ico beside the CalcSmoothing type.
            get { return moIcon; }
        }

        /// <summary>
        /// ラベルの種類
        /// </summary>
        public override E_Type LabelType
        {
            get { return E_Type.ProfileOperation; }
        }

        /// <summary>
        /// 平滑化条件
        /// </summary>
        [XmlElement(ElementName = "SmoothingCond")]
        public SmoothingCond SmoothingCond
        {
            get { return moSmoothingCond; }
            // Replaces the condition object. Because the tree node's delegate reads this property
            // each time it builds a panel, later panels edit the new object.
            set { moSmoothingCond = value; }
        }

        /// <summary>
        /// 平滑化条件。条件はXmlElementのプロパティだけで保存する
        /// </summary>
        [NonSerialized]
        private SmoothingCond moSmoothingCond = SmoothingCond.NewDefault();

        /// <summary>
        /// 要素起動時ログ文字列ID
        /// </summary>
        public override string InfoLogId
        {
            // Log message ID written when the element starts.
            get { return "I0115300"; }
        }

        /// <summary>
        /// 要素種別
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.Smoothing; }
        }

        /// <summary>
        /// 要素名リソースキー
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_Smoothing"; }
        }

        #endregion

        #region 要素情報

        /// <summary>
        /// 要素実行前チェック：ターゲットフォームが選択されていること
        /// </summary>
        public override bool ExecuteMessageOutput()
        {
            // The base checks run first. If they refuse, this returns false without showing this
            // element's own dialog.
            if (base.ExecuteMessageOutput() == false)
            {
                return false;
            }
            // A selected form number of 0 means no form is selected, so the element shows an
            // information dialog and does not run.
            if (ContAnaManager.FormDataManager.SelectFormNumber == 0)
            {
                TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0115300");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 本要素の新しいインスタンスを生成する。
        /// </summary>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // The new instance starts with the SmoothingCond.NewDefault() condition from the field
            // initializer.
            return new CalcSmoothing();
        }

        /// <summary>
        /// 計算条件ノードを作る
        /// </summary>
        /// <param name="uRootNode">CondTreeNode</param>
        protected override void CalcCondTreeNode(CondTreeNode uRootNode)
        {
            CondAsyncTreeNode uCalculationCondNode = new CondAsyncTreeNode();
            // The panel is created only when the node invokes MakePanel. It reads SmoothingCond at
            // that moment, so the panel edits the element's current condition object.
            uCalculationCondNode.MakePanel = delegate { CtlCalcSmoothingCond uPanel = new CtlCalcSmoothingCond(); uPanel.InitData(SmoothingCond); return uPanel; };
            uCalculationCondNode.ResKey = "Res_CalculationCond";
            uRootNode.Nodes.Add(uCalculationCondNode);
        }

        /// <summary>直前の要素 計算点入力：無し</summary>
        public override bool HasCalcPointInput { get { return false; } }

        /// <summary>計算点入力は使わず、選択したフォーム全体を平滑化する</summary>
        public override InputTypeInfo InputTypeInfo
        {
            // E_InputType.None with every flag false, because the whole selected form is processed
            // instead of entered calculation points. A new object is returned on each get.
            get { return new InputTypeInfo(E_InputType.None, false, false, false, false, false); }
        }

        /// <summary>フォーム全体処理の場合true</summary>
        public override bool IsFormAllSelect { get { return false; } }

        /// <summary>計算点再入力区間設定の表示有無</summary>
        public override bool EnabledReentry { get { return false; } }

        /// <summary>計算開始前の結果の表示可不可</summary>
        public override bool VisibleBeforeCalcResult { get { return false; } }

        /// <summary>原点オフセット指定ダイアログボックスの表示可不可</summary>
        public override bool VisibleOrigin { get { return false; } }

        /// <summary>
        /// 計算点を表示要素に引き渡す（計算点入力を使わない）
        /// </summary>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
        }

        /// <summary>
        /// 要素情報リコール：既存の要素とは一致させない
        /// </summary>
        public override bool IsElementRecall(BaseContAnaProcess obj)
        {
            // Always false, so recall never matches this element to an existing one.
            return false;
        }

        /// <summary>解析結果領域の出力形式</summary>
        public override E_CalcResultAreaOutputType ResultOutputType
        {
            get { return E_CalcResultAreaOutputType.RectPolar; }
        }

        /// <summary>計算条件変更メニューの使用</summary>
        public override bool IsChangeCalcCondMenu { get { return true; } }

        /// <summary>格納データ情報を削除メニューの使用</summary>
        public override bool IsDeleteCalcDataMenu { get { return true; } }

        /// <summary>実行できるかどうか</summary>
        public override bool IsExecute { get { return true; } }

        /// <summary>
        /// 実行情報の保存：実行時に選択中のフォームを対象にする
        /// </summary>
        public override void SaveExecuteInfo()
        {
            base.SaveExecuteInfo();
            // Recorded after the base step, and Execute uses it through FormNumber. For example,
            // if form 3 is selected at run time, form 3 is smoothed even if the selection changes
            // later.
            TargetFormNumber = ContAnaManager.FormDataManager.SelectFormNumber;
        }

        #endregion

        #region プロシジャ

        /// <summary>
        /// 要素実行処理：対象フォームの点群を平滑化して結果フォームの測定データにする
        /// </summary>
        protected override void Execute()
        {
            // FormNumber returns TargetFormNumber, the form saved by SaveExecuteInfo.
            IRPointArray2d dataRef = ContAnaManager.FormDataManager.FormPointList(CoordinateMode, FormNumber);
            try
            {
                // The smoothed points are wrapped in a new PointArray2d and become the result
                // form's measure data.
                ResultFormDataContAna.MeasureData.Point2d = new PointArray2d(
                    ContAnaFormData.ProcessFormData.CalcSmoothing.Smoothing(SmoothingCond, dataRef));
            }
            catch (Brasanor.Selrazo.Calc2d.Exception.TimsCalcException ex)
            {
                // Only TimsCalcException is wrapped, under message ID E0115300; any other
                // exception passes through unchanged.
                throw new TimsErrorException("E0115300", ex);
            }
            // 平滑化した結果が元のフォームに替わって表示されるよう、元のフォームを非表示にする
            HideFormNumberList.Clear();
            HideFormNumberList.Add(FormNumber);
        }

        /// <summary>
        /// 要素削除時に再表示するフォーム
        /// </summary>
        internal override List<int> DispFormNumberList_DeleteProcess
        {
            // Returns a new list holding the same form that Execute hid, so deleting the element
            // shows it again.
            get { return new List<int>() { FormNumber }; }
        }

        /// <summary>要素説明テキスト</summary>
        public override string ExplanationResKey { get { return ""; } }

        #endregion

        #region 条件

        /// <summary>
        /// 計算条件のチェック
        /// </summary>
        public override void CheckData()
        {
            // The base conditions are checked before the smoothing condition.
            base.CheckData();
            SmoothingCond.CheckData();
        }

        /// <summary>
        /// 条件を同じ要素種別からコピーする
        /// </summary>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);
            // The cast throws if the source is not a CalcSmoothing, so Copy only works between
            // elements of this type.
            CalcSmoothing oCopy = (CalcSmoothing)oBaseContAnaProcess;
            // The reference is not reassigned, so this element keeps its own condition object
            // while taking over the source's values.
            SmoothingCond.Copy(oCopy.SmoothingCond);
            // The target form is copied too, so the copy works on the same form as the source.
            TargetFormNumber = oCopy.TargetFormNumber;
        }

        /// <summary>
        /// デフォルトの計算条件を保存
        /// </summary>
        public override void SaveDefault()
        {
            base.SaveDefault();
            // Saves the smoothing condition's defaults after the base defaults.
            SmoothingCond.SaveDefault();
        }

        /// <summary>
        /// 計算条件の再計算が必要かどうかをチェック
        /// </summary>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // The || stops early. When the base already reports that recalculation is needed, the
            // smoothing conditions are not compared. obj must be a CalcSmoothing, or the cast
            // throws.
            return base.RecalcCondCheck(obj) || SmoothingCond.RecalcCondCheck(((CalcSmoothing)obj).SmoothingCond);
        }

        /// <summary>必要なフォームが選択されているかどうか</summary>
        public override bool ProcessFormFixed { get { return true; } }

        /// <summary>プレビュー処理（無し）</summary>
        public override void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer)
        {
        }

        /// <summary>プレビュー前処理（無し）</summary>
        public override void PreCalc()
        {
        }

        /// <summary>再計算条件ノード（無し）</summary>
        protected override void RecalcCondTreeNode(TreeNode uRootNode)
        {
        }

        /// <summary>手入力データの再計算は不可</summary>
        internal override bool IsRecalcManualInputAvailable { get { return false; } }

        /// <summary>計算対象フォームの選択：チェック部分</summary>
        [NonSerialized]
        private readonly CheckInt moCheckTargetFormNumber = new CheckInt(1, 1, 10, "");

        /// <summary>計算対象フォームの選択：チェック部分</summary>
        public CheckInt CheckTargetFormNumber { get { return moCheckTargetFormNumber; } }

        /// <summary>計算対象フォームの選択</summary>
        [XmlElement(ElementName = "TargetFormNumber")]
        public int TargetFormNumber
        {
            // The value lives in moCheckTargetFormNumber, so TargetFormNumber,
            // CheckTargetFormNumber and FormNumber all read the same number.
            get { return moCheckTargetFormNumber.Data; }
            // Assignments go through CheckInt.Data, which includes assignments made during XML
            // loading and in Copy.
            set { moCheckTargetFormNumber.Data = value; }
        }

        /// <summary>実際のフォーム番号：実行時に保存した対象フォーム</summary>
        public override int FormNumber { get { return TargetFormNumber; } }

        /// <summary>条件の表示有無</summary>
        public override bool IsDisplayCondEditAlwaysVisible { get { return true; } }

        /// <summary>ヘルプボタンの移動先のMapID</summary>
        public override int HelpMapId { get { return 1607120700; } }

        #endregion
    }
}
