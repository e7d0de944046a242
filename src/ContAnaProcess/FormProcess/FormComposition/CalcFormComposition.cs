/*
 * Builds one contour from two existing forms. The first is the base form chosen through
 * TargetFormNumber, and the second is the composition form named in the condition. They are joined
 * base first, and the selected pattern decides whether the base part, the composition part, both
 * or neither run in reverse. Init fills the condition's candidate list from the selection table
 * and picks up the selected form. IsExecute decides whether a run is allowed and switches the
 * menu's selection mode. Execute assembles the points, moves both forms' discontinuity indices
 * into the joined array and hides the two source forms. CalcFormCompositionCond carries the
 * pattern and keeps a static default that NewDefault clones and SaveDefault overwrites.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormCompositionPattern;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormComposition;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using ContAnaData = Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormComposition
{
    /// <summary>
    /// 輪郭合成演算
    /// </summary>
    [Serializable]
    public class CalcFormComposition : FormProcessElement
    {
        /// <summary>
        /// 演算条件パネルで表示するラベル名を返す
        /// </summary>        
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.ProfileOperation; }
        }

        /// <summary>
        /// The condition is persisted under the element name ProjectionCond rather than under the
        /// property name, so changing this attribute changes how saved conditions are read back.
        /// </summary>
        [XmlElement(ElementName = "ProjectionCond")]
        public CalcFormCompositionCond FormCompositionCond
        {
            get { return moFormCompositionCond; }
            set { moFormCompositionCond = value; }
        }
        /// <summary>
        /// 輪郭合成演算の演算条件
        /// </summary>
        [NonSerialized]
        private CalcFormCompositionCond moFormCompositionCond = CalcFormCompositionCond.NewDefault();

        /// <summary>
        /// Holds the base form number that TargetFormNumber reads and writes and that FormNumber
        /// returns; the same CheckInt object is also handed out through CheckTargetFormNumber.
        /// </summary>
        [NonSerialized]
        private readonly CheckInt moCheckTargetFormNumber = new CheckInt(1, 1, 10, "");

        /// <summary>
        /// 輪郭合成演算クラスのコンストラクタ
        /// </summary>
        public CalcFormComposition() : base()
        {
            // Only the display condition is taken from the shared process defaults here; the
            // composition condition is rebuilt below from its own static default.
            FormProcessDefaultCond oDefaultCond = FormProcessDefaultCond.NewDefault();
            DisplayCondFrmElementCond.Copy(oDefaultCond.DisplayCondFrmElementCond);
            // Replaces the instance made by the field initializer with a fresh copy of the current
            // default, so edits to this process never reach the static default object. The pattern
            // is then forced to PatternReset, which makes IsExecute return false until a pattern
            // is chosen.
            FormCompositionCond = new CalcFormCompositionCond();
            FormCompositionCond.Copy(CalcFormCompositionCond.NewDefault());
            // 演算条件の初期値はPatternReset
            FormCompositionCond.FormCompositionPatternCond.PatternType = FormCompositionPatternCond.E_FormCompositionPatternType.PatternReset;
        }

        /// <summary>
        /// 演算実行、再演算前の前処理
        /// </summary>        
        public override void Init()
        {
            // Earlier results are cleared before the candidate list is rebuilt, so a rerun starts
            // from an empty result.
            ClearResult();
            //演算条件に選択表から演算が可能な形状データを追加
            FormDataCollectionList oFormDataCollectionList = ContAnaProcessExecuteTool.MakeFormDataCollectionList(ContAnaManager);
            // The candidate forms are copied into the condition; IsProcessExec later requires this
            // list to hold at least one entry.
            FormCompositionCond.FormDataNumberCond.FormDataCollectionList.Copy(oFormDataCollectionList);
            // A selected form number of zero means nothing is selected in the table, and in that
            // case the base form keeps its previous number.
            if (ContAnaManager.FormDataManager.SelectFormNumber != 0)
            {
                TargetFormNumber = ContAnaManager.FormDataManager.SelectFormNumber;
            }
        }

        /// <summary>
        /// 演算実行後の演算実行フラグを返す
        /// </summary>
        public override bool IsProcessExec
        {
            get
            {
                // A run needs both a selected form and at least one candidate composition form;
                // with an empty candidate list there is nothing to join.
                if ((ContAnaManager.FormDataManager.SelectFormNumber != 0) &&
                    (FormCompositionCond.FormDataNumberCond.FormDataCollectionList.Count > 0))
                {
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
            get { return E_ContAnaProcessType.FormComposition; }
        }

        /// <summary>
		/// 演算名リソースのキーを返すプロパティ
		/// </summary>
		public override string ResKeyContAnaProcessName
        {
            get { return "Res_FormComposition"; }
        }

        /// <summary>演算メニュー用アイコン</summary>
        private static Icon moIcon = new Icon(typeof(CalcFormComposition), "CalcFormComposition.ico");
        /// <summary>
        /// 演算メニュー用アイコンを扱うプロパティ
        /// </summary>
        public override Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// クローンを作るメソッド
        /// </summary>
        /// <returns></returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            return new CalcFormComposition();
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
            get { return new InputTypeInfo(E_InputType.None, false, false, false, false, false); }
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
        /// 再演算可能かを扱うプロパティ
        /// </summary>
        public override bool IsExecute
        {
            get
            {
                // Reading this property has a side effect. The menu's composition selection mode
                // is first reset to false, and it is set back to true only on the path that
                // returns true.
                ContAnaMenuTool.SetFormCompositoinSelectMode = false;

                if (IsProcessExec)
                {
                    // PatternReset is the state the constructor sets and means no join pattern has
                    // been chosen, so the run is refused even when the forms are available.
                    if (FormCompositionCond.FormCompositionPatternCond.PatternType == FormCompositionPatternCond.E_FormCompositionPatternType.PatternReset)
                    {
                        return false;
                    }
                    else
                    {
                        ContAnaMenuTool.SetFormCompositoinSelectMode = true;
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 演算を行うメソッド
        /// </summary>
        protected override void Execute()
        {
            // 合成形状からローカル座標値を取得
            IRPointArray2d comFormRPointArray = ContAnaManager.FormDataManager.FormPointList(E_ContAnaCoordinateMode.RectCoord, FormCompositionCond.FormDataNumberCond.CompositionFormNumber);
            // 基準形状からローカル座標値を取得
            IRPointArray2d baseFormRPointArray = ContAnaManager.FormDataManager.FormPointList(E_ContAnaCoordinateMode.RectCoord, FormNumber);
            // The maker keeps arrays in the order they are added, so the base part is always first
            // and the composition part follows it; the discontinuity offsets below depend on this
            // order.
            PointArray2dMaker oPointArray2dMaker = new PointArray2dMaker();
            // composition pattern
            switch (FormCompositionCond.FormCompositionPatternCond.PatternType)
            {
                // Both forms keep their stored direction, so the base form's last point is
                // followed by the composition form's first point.
                case FormCompositionPatternCond.E_FormCompositionPatternType.Pattern1:
                    {
                        // 基準形状、合成形状の順
                        oPointArray2dMaker.Add(baseFormRPointArray);
                        oPointArray2dMaker.Add(comFormRPointArray);
                        break;
                    }
                case FormCompositionPatternCond.E_FormCompositionPatternType.Pattern2:
                    {
                        // 基準形状と合成形状の終点→始点
                        oPointArray2dMaker.Add(baseFormRPointArray);
                        // Passing the last index as start and 0 as end takes the composition form
                        // from its end back to its start, so its end point follows the base form's
                        // end point.
                        oPointArray2dMaker.Add(PointArray2d.FromToPoint(comFormRPointArray, comFormRPointArray.Length() - 1, 0));
                        break;
                    }
                case FormCompositionPatternCond.E_FormCompositionPatternType.Pattern3:
                    {
                        // 基準形状終点と合成形状→始点
                        oPointArray2dMaker.Add(PointArray2d.FromToPoint(baseFormRPointArray, baseFormRPointArray.Length() - 1, 0));
                        oPointArray2dMaker.Add(comFormRPointArray);
                        break;
                    }
                case FormCompositionPatternCond.E_FormCompositionPatternType.Pattern4:
                    {
                        //基準形状終点と合成形状終点→始点
                        oPointArray2dMaker.Add(PointArray2d.FromToPoint(baseFormRPointArray, baseFormRPointArray.Length() - 1, 0));
                        oPointArray2dMaker.Add(PointArray2d.FromToPoint(comFormRPointArray, comFormRPointArray.Length() - 1, 0));
                        break;
                    }
            }

            // The point-count checks below apply to this combined array, not to either source form
            // alone.
            PointArray2d oAddFormRPoints = oPointArray2dMaker.PointsArray();
            // 最大点数チェック
            if (oAddFormRPoints.Length() > 450000)
            {
                // A joined array longer than 450000 points is rejected before this method writes
                // any result data.
                throw new TimsErrorException("E0118200");
            }
            // 最少点数チェック
            if (!FormDataContAna.CheckEffectivePointList(oAddFormRPoints))
            {
                // Too few usable points in the joined array also stops the run, still before the
                // result or its discontinuity data is touched.
                throw new TimsErrorException("E0118201");
            }
            // 不連続点設定
            ResultFormDataContAna.DiscontinuityPointData.Clear();
            // Fetching the discontinuity lists of either form can raise TimsErrorException, which
            // is handled by the catch below.
            try
            {
                // 基準形状の不連続点取得
                List<int> moDiscontinuity = ContAnaManager.ConnectDataDiscontinuityPoint(FormNumber).DiscontinuityList;
                // 合成形状の不連続点取得
                List<int> moDiscontinuity2 = ContAnaManager.ConnectDataDiscontinuityPoint(FormCompositionCond.FormDataNumberCond.CompositionFormNumber).DiscontinuityList;
                // Each base-form break keeps its index unless the base part was reversed.
                foreach (int no in moDiscontinuity)
                {
                    int addFormPointNumber = 0;
                    // composition pattern
                    switch (FormCompositionCond.FormCompositionPatternCond.PatternType)
                    {
                        case FormCompositionPatternCond.E_FormCompositionPatternType.Pattern3:
                        case FormCompositionPatternCond.E_FormCompositionPatternType.Pattern4:
                            // ３、４の時は始点、終点反転
                            addFormPointNumber = baseFormRPointArray.Length() - no;
                            break;
                        case FormCompositionPatternCond.E_FormCompositionPatternType.Pattern1:
                        case FormCompositionPatternCond.E_FormCompositionPatternType.Pattern2:
                            // １、２はそのまま
                            addFormPointNumber = no;
                            break;
                    }
                    // Each index is registered together with the combined length, so the result's
                    // discontinuity data is built against the joined array and not against the
                    // source form.
                    ResultFormDataContAna.DiscontinuityPointData.AddDicontinuityPoint(addFormPointNumber, oAddFormRPoints.Length());
                }
                // Composition-form breaks are shifted past the whole base part, because the base
                // part always comes first in the joined array.
                foreach (int no in moDiscontinuity2)
                {
                    int addFormPointNumber = 0;
                    switch (FormCompositionCond.FormCompositionPatternCond.PatternType)
                    {
                        case FormCompositionPatternCond.E_FormCompositionPatternType.Pattern2:
                        case FormCompositionPatternCond.E_FormCompositionPatternType.Pattern4:
                            // In a reversed composition part, with a 100-point base and a 50-point
                            // composition form, a break at 10 becomes 100 + (50 − 10) = 140.
                            addFormPointNumber = baseFormRPointArray.Length() + (comFormRPointArray.Length() - no);
                            break;
                        case FormCompositionPatternCond.E_FormCompositionPatternType.Pattern1:
                        case FormCompositionPatternCond.E_FormCompositionPatternType.Pattern3:
                            // In the same direction, the break at 10 in that example becomes 100 +
                            // 10 = 110.
                            addFormPointNumber = baseFormRPointArray.Length() + no;
                            break;
                    }
                    ResultFormDataContAna.DiscontinuityPointData.AddDicontinuityPoint(addFormPointNumber, oAddFormRPoints.Length());
                }
            }
            catch (TimsErrorException ex)
            {
                // The message is shown here and the exception is rethrown with its original stack,
                // so the run still fails for the caller.
                ex.ShowMessage();
                throw;
            }
            // 表示する形状を計算の対象になる形状にする
            ResultFormDataContAna.MeasureData.Point2d = oAddFormRPoints;
            // 非表示にする形状番号のリスト
            HideFormNumberList.Clear();
            // Both source forms are hidden so that only the joined result stays displayed.
            HideFormNumberList.Add(FormNumber);
            HideFormNumberList.Add(FormCompositionCond.FormDataNumberCond.CompositionFormNumber);
        }

        /// <summary>再演算において削除(非表示)する形状番号リスト</summary>
        internal override List<int> DispFormNumberList_DeleteProcess
        {
            get
            {
                // During recalculation both source forms are removed from display, which matches
                // the hide list that Execute builds.
                return new List<int>()
                {
                    FormNumber,
                    FormCompositionCond.FormDataNumberCond.CompositionFormNumber,
                };
            }
        }

        /// <summary>
        /// 演算メニュー内の初期演算時と再演算時の説明を返すプロパティ
        /// </summary>
        public override string ExplanationResKey
        {
            get { return "Res_SelectCompositionPattern"; }
        }

        /// <summary>
        /// 演算条件チェック
        /// </summary>
        public override void CheckData()
        {
            // The base checks run first, and then the composition condition checks its own fields
            // and pattern.
            base.CheckData();

            FormCompositionCond.CheckData();
        }

        /// <summary>
        /// 複製メソッド
        /// </summary>
        /// <param name="oBaseContAnaProcess">演算条件</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            base.Copy(oBaseContAnaProcess);

            // The cast assumes the source is also a CalcFormComposition and throws
            // InvalidCastException for any other process type.
            CalcFormComposition oCalcFormComposition = (CalcFormComposition)oBaseContAnaProcess;

            FormCompositionCond.Copy(oCalcFormComposition.FormCompositionCond);
            // The base form number is kept in this class's own CheckInt, so it is copied here
            // alongside the condition.
            TargetFormNumber = oCalcFormComposition.TargetFormNumber;
        }

        /// <summary>
        /// デフォルト条件保存処理
        /// </summary>
        public override void SaveDefault()
        {
            // The display condition is written into the shared process defaults and the
            // composition condition into its static default. New instances then start from these
            // values, except that the constructor still forces the pattern back to PatternReset.
            base.SaveDefault();
            //共通条件
            FormProcessDefaultCond oDefaultCond = FormProcessDefaultCond.NewDefault();
            oDefaultCond.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);
            oDefaultCond.SaveDefault();
            //演算固有条件        
            FormCompositionCond.SaveDefault();
        }

        /// <summary>
        /// 再演算条件チェック
        /// </summary>
        /// <param name="obj">演算条件</param>
        /// <returns>チェック結果</returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // True means the two processes' conditions differ. A difference found by the base
            // check is enough; otherwise only the composition condition's pattern is compared.
            if (base.RecalcCondCheck(obj))
            {
                return true;
            }

            CalcFormComposition oCalcFormComposition = (CalcFormComposition)obj;

            if (FormCompositionCond.RecalcCondCheck(oCalcFormComposition.FormCompositionCond))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 演算条件表示パネルプロパティ
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // A new view is built on every read and filled from the current condition, so it
                // always reflects the latest pattern.
                CtlFormCompositionCondview obj = new CtlFormCompositionCondview();
                obj.InitData(FormCompositionCond);
                return obj;
            }
        }

        /// <summary>
        /// 演算ログＩＤプロパティ
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0118200"; }
        }

        /// <summary>
        /// そのままのデータで演算できるか
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return true; }
        }

        /// <summary>
        /// 基礎形状を二通りに合成できるので、基礎形状を指定する
        /// </summary>
        public CheckInt CheckTargetFormNumber
        {
            get { return moCheckTargetFormNumber; }
        }
        /// <summary>
        /// 基礎形状を二通りに合成できるので、基礎形状を指定する
        /// </summary>
        [XmlElement(ElementName = "TargetFormNumber")]
        public int TargetFormNumber
        {
            get { return moCheckTargetFormNumber.Data; }
            set { moCheckTargetFormNumber.Data = value; }
        }

        /// <summary>
        /// 基礎形状番号
        /// </summary>
        public override int FormNumber
        {
            // Execute, the hide lists and DependenceCheck's caller all use this number, so the
            // base form is whatever TargetFormNumber holds at that moment.
            get { return TargetFormNumber; }
        }


        /// <summary>
        /// 再演算可能な演算条件リストの作成
        /// </summary>
        protected override void RecalcCondTreeNode(TreeNode uRootNode)
        {
            //組み合わせなので、再演算機能はありません。
        }
        /// <summary>
        /// 再演算(手動入力)が利用できるか
        /// </summary>
        internal override bool IsRecalcManualInputAvailable
        {
            get { return false; }
        }


        /// <summary>
        /// ヘルプ機能で名称で検索を実行した時のマップ文書IDを返すプロパティ
        /// </summary>
        public override int HelpMapId
        {
            get { return 1607120100; }
        }

        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, ContAnaData.RemoveFormInfo oRemoveFormInfo, ContAnaData.RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            bool Ret = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);
            // When the base check found no dependency but the composition form is marked for
            // removal, this process is added to the dependents. Its own output form is then marked
            // as well, so deleting either source form cascades to the joined result.
            if (!Ret && oRemoveFormInfo.RectList[FormCompositionCond.FormDataNumberCond.CompositionFormNumber])
            {
                oProcessList.Add(this);
                oRemoveFormInfo.RectList[AddFormNumber] = true;
                Ret = true;
            }
            return Ret;
        }
    }

    /// <summary>
    /// 輪郭合成演算の演算条件
    /// </summary>
    [Serializable]
    public class CalcFormCompositionCond : BaseFormCompositionCond
    {
        /// <summary>
        /// 既定演算条件
        /// </summary>
        static private readonly CalcFormCompositionCond Default = new CalcFormCompositionCond();

        [XmlElement(ElementName = "FormCompositionPatternCond")]
        public FormCompositionPatternCond FormCompositionPatternCond
        {
            get { return moFormCompositionPatternCond; }
            set { moFormCompositionPatternCond = value; }
        }
        [NonSerialized]
        private FormCompositionPatternCond moFormCompositionPatternCond = new FormCompositionPatternCond();


        /// <summary>
        /// 演算条件のデフォルトコンストラクタ
        /// </summary>
        public CalcFormCompositionCond()
        {
        }

        /// <summary>
        /// 演算条件のチェック
        /// </summary>
        public override void CheckData()
        {
            // The shared composition fields are checked in the base class first, and then the
            // pattern condition is checked.
            base.CheckData();

            FormCompositionPatternCond.CheckData();
        }

        /// <summary>
        /// 複製メソッド
        /// </summary>
        /// <param name="obj">複製対象演算条件</param>
        public override void Copy(BaseFormCompositionCond obj)
        {
            base.Copy(obj);

            // The cast throws InvalidCastException unless the source is a CalcFormCompositionCond.
            CalcFormCompositionCond oCalcFormComposition = (CalcFormCompositionCond)obj;

            FormCompositionPatternCond.Copy(oCalcFormComposition.FormCompositionPatternCond);
        }

        /// <summary>
        /// 再演算の実行条件が合致しているか判定する
        /// </summary>
        /// <param name="obj"></param>
        public bool RecalcCondCheck(CalcFormCompositionCond obj)
        {
            // Only the pattern type is compared, and true means the patterns differ. Fields held
            // in the base condition take no part in this comparison.
            if (FormCompositionPatternCond.PatternType != obj.FormCompositionPatternCond.PatternType)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 複製メソッド
        /// </summary>
        /// <returns>作成された新しいインスタンス</returns>
        public CalcFormCompositionCond Clone()
        {
            // Copy fills the new instance, so Clone is only as deep as Copy and the nested
            // conditions' own Copy methods.
            CalcFormCompositionCond oClone = new CalcFormCompositionCond();
            oClone.Copy(this);
            return oClone;
        }

        /// <summary>
        /// 既定の演算条件を取得する
        /// </summary>
        /// <returns>取得した結果</returns>
        public static CalcFormCompositionCond NewDefault()
        {
            // Callers always get a copy, so editing the returned condition leaves the stored
            // default unchanged.
            return Default.Clone();
        }

        /// <summary>
        /// デフォルト条件保存処理
        /// </summary>
        public void SaveDefault()
        {
            // Overwrites the static default used by every later NewDefault call in the running
            // program, including the field initializer of CalcFormComposition.
            Default.Copy(this);
        }
    }
}
