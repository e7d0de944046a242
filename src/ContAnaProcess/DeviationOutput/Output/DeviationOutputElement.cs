/*
 * Provides the shared base for deviation output process elements, built around three collation
 * parameters (peak-to-peak, deviation average and standard deviation) held in a dictionary keyed
 * by parameter type. The protected constructor creates these entries from saved defaults and links
 * each one back to this process. The same dictionary then drives XML serialization, display
 * settings, copying, data checks and saving defaults. SetParameter writes the three Actual values
 * from a ComparisonResult. Peak-to-peak is the deviation at the result's Max index minus the
 * deviation at its Min index, and the other two values are taken directly from the result. Derived
 * classes supply Execute, which PreCalc runs. The target form number is stored in a range-checking
 * integer and is set from the selected form each time the process is executed.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.KfieldDefinition;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Calc2d.PFEval.Eval;
using Brasanor.Selrazo.Calc2d.PFEval.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput.Output {
    #region 偏差算出方法以下

    /// <summary>
    /// 偏差算出方法以下です。
    /// </summary>
    [Serializable]
    public abstract class DeviationOutputElement : BaseContAnaProcess {

        /// <summary>
        /// ラベル名称の種類
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType {
            get { return ElementLabelNameCond.E_Type.DiffInfo; }
        }

        /// <summary>エレメント表示条件の有効設定</summary>
        private DisplayCondArray ElementDisplayEnabled {
            // A new array is built on each access with only the last of its five flags set. It is
            // used as the enable mask, both for the display condition panel and for the display
            // info handed out by MakeGetElementDisplayInfo.
            get { return new DisplayCondArray(false, false, false, false, true); }
        }

        public override E_CalcResultAreaOutputType ResultOutputType {
            get { return E_CalcResultAreaOutputType.Collation; }
        }

        public override bool IsChangeCalcCondMenu {
            get { return true; }
        }

        public override bool IsDeleteCalcDataMenu {
            get { return true; }
        }

        #region 処理要素以下

        #region パラメータ一覧以下

        /// <summary>オンドデータの項目名。</summary>
        [XmlElement(ElementName = "ParameterList")]
        public SerializableDictionary<E_ParameterCollationType, ParameterCollationValue> SerializeOnly_ParameterList {
            // The serializer reads the live dictionary through this getter, so the saved list
            // always matches the current entries.
            get { return moParameterList; }
            set {
                // The setter copies each incoming value into the existing entry instead of
                // replacing the dictionary. This keeps the objects made by the constructor and
                // their back-references, so every incoming key must be one of the three the
                // constructor adds.
                foreach (E_ParameterCollationType key in value.Keys) {
                    moParameterList[key].Copy(value[key]);
                }
            }
        }

        /// <summary>
        /// The constructor fills this dictionary with exactly three entries, and no other member
        /// adds to it or removes from it.
        /// </summary>
        private SerializableDictionary<E_ParameterCollationType, ParameterCollationValue> moParameterList = new SerializableDictionary<E_ParameterCollationType, ParameterCollationValue>();
        /// <summary>オンドデータの項目名。</summary>
        [XmlIgnore]
        public SerializableDictionary<E_ParameterCollationType, ParameterCollationValue> ParameterList {
            get { return moParameterList; }
        }

        /// <summary>処理で作り出すパラメータの設定です。
        /// </summary>
        [XmlIgnore]
        public override List<IResultParamData> ResultParameterList {
            get {
                // A new list is built on every call in dictionary enumeration order. The two
                // parameter display info methods match flags to parameters by position in this
                // list, so they line up only while the key set and its order stay the same.
                List<IResultParamData> oList = new List<IResultParamData>();
                foreach (E_ParameterCollationType key in ParameterList.Keys) {
                    oList.Add(ParameterList[key]);
                }
                return oList;
            }
        }

        #endregion

        public override string ReskeyContAnaGroupName {
            get {
                return "Res_DeviationOutput";
            }
        }

        public override E_ElementRecallType ElementRecallType {
            get {
                return E_ElementRecallType.None;
            }
        }

        protected override bool IsDisplayCondVisible {
            get { return true; }
        }

        #endregion

        /// <summary>
        /// The base drawing runs first, and the calc points are drawn over it in the calc point
        /// color only when the CalcPoint display flag is on.
        /// </summary>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, CalcElementDisplayCond oCalcElementDisplayCond) {
            base.Draw(obj, eLayer, oCalcElementDisplayCond);
            if (this.DisplayCondArray.CalcPoint.DisplayFlag) {
                CalcPointBuffer.Draw(obj, eLayer, oCalcElementDisplayCond.ElementStyleCond.CalcPointColor);
            }
        }

        /// <summary>
        /// <para>エレメント表示条件をUnMatch時には表示の設定。（表示を固定）</para>
        /// </summary>
        protected override bool ElementDisplayCondDisplaySettingFlg {
            get { return true; }
        }

        public override void CondTreeNode(CondTreeNodeList oList) {

            #region エレメント表示条件Unmatch時表示固定

            // Runs before the tree node is created, ahead of the panel that reads the display
            // conditions.
            ElementDisplayCondDisplaySetting();
            #endregion

            CondAsyncTreeNode oNode = new CondAsyncTreeNode();
            // The panel is created only when the node asks for it. The lambda reads this element's
            // labels, display conditions, error band and parameters at that moment, not when the
            // node was built.
            oNode.MakePanel = () => {
                CtlElementDisplayCond oCtl = new CtlElementDisplayCond();
                oCtl.InitData(CheckLabel, DisplayCondArray, ErrorBandCond, ParameterList);
                // Only the entries enabled by ElementDisplayEnabled can be edited in the panel.
                oCtl.DisplayCondEnabledSettings(ElementDisplayEnabled);
                oCtl.LabelEnabledSettings(true);
                return oCtl;
            };
            oNode.ResKey = ResKeyContAnaProcessName;
            // The recalculation condition is attached to the node before the node is added to the
            // list.
            RecalcCondTreeNode(oNode);
            oList.Add(oNode);
        }

        /// <summary>
        /// 再計算条件が同じかをチェック。
        /// </summary>
        /// <returns></returns>
        public override bool RecalcCondCheck(BaseContAnaProcess obj) {
            // Adds no deviation-specific comparison, so two elements count as equal whenever the
            // base check says so.
            return base.RecalcCondCheck(obj);
        }

        /// <summary>
        /// パラメータの取得。
        /// </summary>
        /// <param name="oComparisonResult"></param>
        public void SetParameter(ComparisonResult oComparisonResult) {
            ((CollationPP)ParameterList[E_ParameterCollationType.PP]).Actual = oComparisonResult.PointReturnDataList[oComparisonResult.Max].Deviation - oComparisonResult.PointReturnDataList[oComparisonResult.Min].Deviation;
            ((CollationDeviationAverage)ParameterList[E_ParameterCollationType.DeviationAverage]).Actual = oComparisonResult.Average;
            ((CollationStandardDeviation)ParameterList[E_ParameterCollationType.StandardDeviation]).Actual = oComparisonResult.StandardDeviation;
        }

        /// <summary>
        /// データのチェック
        /// </summary>
        public override void CheckData() {
            base.CheckData();
            // After the base check, each of the three parameters validates its own values.
            foreach (KeyValuePair<E_ParameterCollationType, ParameterCollationValue> oValue in ParameterList) {
                oValue.Value.CheckData();
            }
        }

        /// <summary>
        /// パラメータまでコピーします。ID以外はすべてコピー。
        /// </summary>
        /// <param name="oBaseContAnaProcess"></param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess) {
            base.Copy(oBaseContAnaProcess);
            // The cast throws InvalidCastException when the source is not a deviation output
            // element.
            DeviationOutputElement oElement = (DeviationOutputElement)oBaseContAnaProcess;
            // Values are copied into this element's own parameter objects, keyed by this element's
            // keys, so the source must hold every one of them; the back-references here are kept.
            foreach (E_ParameterCollationType key in ParameterList.Keys) {
                ParameterList[key].Copy(oElement.ParameterList[key]);
            }
            // The target form number is declared in this class, so it is copied separately after
            // the base copy.
            TargetFormNumber = oElement.TargetFormNumber;
        }

        /// <summary>
        /// 初期化すると同時に、デフォルトデータをセーブ
        /// </summary>
        public override void SaveDefault() {
            base.SaveDefault();
            // A fresh default object receives this element's current conditions and parameters,
            // and is then saved.
            DeviationPointDefaultCond oDefault = DeviationPointDefaultCond.NewDefault();
            oDefault.RecalcCond.Copy(RecalcCond);
            oDefault.DisplayCondFrmElementCond.Copy(DisplayCondFrmElementCond);

            //データ変更前に表示フラグを退避する
            bool bLablFlag = oDefault.DisplayCondArray.ElementLabel.DisplayFlag;
            bool bPointFlag = oDefault.DisplayCondArray.GeometricElementPoint.DisplayFlag;

            oDefault.ParameterCollationList[E_ParameterCollationType.PP].Copy(ParameterList[E_ParameterCollationType.PP]);
            oDefault.ParameterCollationList[E_ParameterCollationType.DeviationAverage].Copy(ParameterList[E_ParameterCollationType.DeviationAverage]);
            oDefault.ParameterCollationList[E_ParameterCollationType.StandardDeviation].Copy(ParameterList[E_ParameterCollationType.StandardDeviation]);

            oDefault.DisplayCondArray.Copy(DisplayCondArray);
            oDefault.DisplayCondArray.ElementLabel.DisplayFlag = bLablFlag;
            oDefault.DisplayCondArray.GeometricElementPoint.DisplayFlag = bPointFlag;


            oDefault.ErrorBandCond.Copy(ErrorBandCond);

            oDefault.SaveDefault();
        }

        protected DeviationOutputElement() {
            // Conditions start from the saved defaults, matching what SaveDefault writes. Because
            // of this, a newly created element picks up whatever the user last stored.
            DeviationPointDefaultCond oDefault = DeviationPointDefaultCond.NewDefault();
            RecalcCond.Copy(oDefault.RecalcCond);
            DisplayCondFrmElementCond.Copy(oDefault.DisplayCondFrmElementCond);
            DisplayCondArray.Copy(oDefault.DisplayCondArray);
            ErrorBandCond.Copy(oDefault.ErrorBandCond);

            // Each parameter is created with this process and then given the default values.
            CollationPP oCollationPP = new CollationPP(this);
            CollationDeviationAverage oCollationDeviationAverage = new CollationDeviationAverage(this);
            CollationStandardDeviation oCollationStandardDeviation = new CollationStandardDeviation(this);
            oCollationPP.Copy(oDefault.ParameterCollationList[E_ParameterCollationType.PP]);
            oCollationDeviationAverage.Copy(oDefault.ParameterCollationList[E_ParameterCollationType.DeviationAverage]);
            oCollationStandardDeviation.Copy(oDefault.ParameterCollationList[E_ParameterCollationType.StandardDeviation]);

            // The back-reference is set again after the Copy calls, so each parameter ends up
            // pointing at this process.
            oCollationPP.BaseContAnaProcess = this;
            oCollationDeviationAverage.BaseContAnaProcess = this;
            oCollationStandardDeviation.BaseContAnaProcess = this;

            // Add throws on a duplicate key; these three adds are the only ones, so the keys stay
            // unique.
            ParameterList.Add(E_ParameterCollationType.PP, oCollationPP);
            ParameterList.Add(E_ParameterCollationType.DeviationAverage, oCollationDeviationAverage);
            ParameterList.Add(E_ParameterCollationType.StandardDeviation, oCollationStandardDeviation);
        }

        public override bool IsAddCalcResult {
            get {
                return true;
            }
        }

        /// <summary>
        /// TargetFormNumber reads and writes Data on this checker, so the number is held here. The
        /// field is excluded from binary serialization, while XML persists the value through the
        /// TargetFormNumber property.
        /// </summary>
        [NonSerialized]
        private readonly CheckInt moCheckTargetFormNumber = new CheckInt(1, 1, 10, "");
        /// <summary>制御に使用する</summary>
        public CheckInt CheckTargetFormNumber {
            get { return moCheckTargetFormNumber; }
        }

        [XmlElement(ElementName = "TargetFormNumber")]
        public int TargetFormNumber {
            get { return moCheckTargetFormNumber.Data; }
            set { moCheckTargetFormNumber.Data = value; }
        }

        /// <summary>
        /// The form this process belongs to is the target form recorded at execution or copied from
        /// another element.
        /// </summary>
        public override int FormNumber {
            get {
                return this.TargetFormNumber;
            }
        }

        public override bool IsUndo {
            get {
                return true;
            }
        }
        
        /// <summary>
        /// コントローラ操作用のアンドウオブジェクトを生成。
        /// </summary>
        /// <param name="oFrameContAna"></param>
        /// <returns></returns>
        public override IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna) {
            // The undo command wraps this element for the given frame.
            return new CommandProcessElement(oFrameContAna, this);
        }

        /// <summary>実行時の情報を保存する。</summary>
        public override void SaveExecuteInfo() {
            base.SaveExecuteInfo();
            // The form selected at execution time becomes the target form, which FormNumber, Copy
            // and the version upgrade in DeviationInfoOutput then use.
            TargetFormNumber = ContAnaManager.FormDataManager.SelectFormNumber;
        }

        /// <summary>データを初期化。</summary>
        public override void DataClear() {
        }

        /// <summary>
        /// 依存関係のチェック
        /// </summary>
        /// <param name="oProcessList"></param>
        /// <param name="oRemoveFormInfo"></param>
        /// <param name="oRemoveCoordinateInfo"></param>
        /// <returns></returns>
        public override bool DependenceCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo, RemoveCoordinateInfo oRemoveCoordinateInfo) {
            bool bRet = base.DependenceCheck(oProcessList, oRemoveFormInfo, oRemoveCoordinateInfo);
            // Even when the base finds no dependence, removing collation data makes this process
            // dependent. The process is added to the list and true is returned, because its
            // parameters come from the form's collation comparison result.
            if (!bRet && oRemoveFormInfo.Collation) {
                oProcessList.Add(this);
                bRet = true;
            }
            return bRet;
        }
        public override bool IsUpdateInformationView {
			get {
				return true;
			}
		}

        public override void DocLoad(DocStreamController oStreamCont, string sSavePath) {
            base.DocLoad(oStreamCont, sSavePath);
            foreach (E_ParameterCollationType key in ParameterList.Keys) {
                // After loading, each parameter is linked back to this process again.
                ParameterList[key].BaseContAnaProcess = this;
            }
        }

        public override bool IsFrameResultVisible {
            get { return true; }
        }

        public override bool VisiblePanelDetail {
            get { return true; }
        }

        /// <summary>算出してユーザーに結果を見せたい時に呼び出す。フレーム向けの関数</summary>
        public override void PreCalc() {
            // Execute comes from the derived class; in DeviationInfoOutput it reads the first calc
            // point, so a point must already be in the buffer.
            this.Execute();
        }

        protected override CtlConditionview ConditionviewPanel {
            get {
                // A new condition view panel is built and initialized from this element on every
                // access.
                CtlDeviationPointInfoview obj = new CtlDeviationPointInfoview();
                obj.InitData(this);
                return obj;
            }
        }

        /// <summary>
        /// 表示設定がこのエレメントにあった時に生成
        /// </summary>
        /// <returns></returns>
        public override ElementDisplayInfo MakeGetElementDisplayInfo() {
            ElementDisplayInfo oRet = new ElementDisplayInfo();
            // The enable mask is copied out, but SetElementDisplayInfo copies back only
            // DisplayCondArray, so the mask cannot be changed through display info.
            oRet.ElementDisplayEnabled.Copy(ElementDisplayEnabled);
            oRet.DisplayCondArray.Copy(DisplayCondArray);
            return oRet;
        }

        public override void SetElementDisplayInfo(ElementDisplayInfo oElementDisplayInfo) {
            DisplayCondArray.Copy(oElementDisplayInfo.DisplayCondArray);
        }

        public override ParameterDisplayInfo MakeGetParameterDisplayInfo() {
            ParameterDisplayInfo oRet = new ParameterDisplayInfo();
            foreach (IResultParamData oParam in this.ResultParameterList) {
                // One Visible flag is stored per parameter, in ResultParameterList order; for
                // example, three parameters give a list of three flags.
                oRet.ParameterVisibleList.Add(oParam.Visible);
            }
            return oRet;
        }

        public override void SetParameterDisplayInfo(ParameterDisplayInfo oParameterDisplayInfo) {
            List<IResultParamData> oList = this.ResultParameterList;
            // Flags are applied by position over this element's own parameter count, so the
            // incoming list needs at least that many entries, usually the list produced by
            // MakeGetParameterDisplayInfo.
            for (int i = 0; i < oList.Count; i++) {
                oList[i].Visible = oParameterDisplayInfo.ParameterVisibleList[i];
            }
        }

		/// <summary>
		/// バージョンアップ時のプロセスの修正
		/// </summary>
        public override void UpdateVersion(VersionInfo oVersionInfo) {
            base.UpdateVersion(oVersionInfo);
            // After the base upgrade, the Q-DAS item of each parameter is checked with the
            // geometric measurement type.
            if (this.ParameterList != null) {
                foreach (KeyValuePair<E_ParameterCollationType, ParameterCollationValue> oValue in this.ParameterList) {
                    QDasOutputSettingUtility.CheckQDasParamItem(MeasurementType.Geometric, oValue.Value.QDasParamItem);
                }
            }
        }
    }
    #endregion
}
