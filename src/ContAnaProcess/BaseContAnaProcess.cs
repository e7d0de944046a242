/*
 * Serves as the abstract base for continuous-analysis processes. It holds the state every concrete
 * process shares: the label, coordinate mode, calculation-point buffer, recalculation, error-band
 * and display conditions, parent link and status. Validation, copying, version migration and
 * document load/save are passed on to those owned sub-objects. Subclasses supply identity,
 * execution, undo and result data through the abstract members, and may override the many empty or
 * default virtual hooks. A typical run is CondEdit to take a label and edit conditions, then
 * ProcessExecute to call Execute and mark the status, then Status to read back the per-parameter
 * results. After loading, SerializeAfterProcess must run before anything that dereferences
 * ContAnaManager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.CalcSurf;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplaySetRevival;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ErrorBand;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Recalc;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ParameterDisplaySetting;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputAngleCursor;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    /// <summary>
    /// [概　要]
    /// 連続解析プロセス基底クラス
    /// 
    /// [説　明]
    /// 連続解析プロセスの基底クラスです。
    /// </summary>
    [Serializable]
    public abstract class BaseContAnaProcess : DisposableType, IResultCalcData, IContAnaProcess,
        IContAnaProcessCalcPointInput, IContAnaProcessExecute, IConnectContAnaData, ICoordinateChange
    {
        #region フィールド

        /// <summary>ラベル確認用</summary>
        [NonSerialized]
        private CheckString moCheckLabel = new CheckStringRestrictSpace("ElementName", 1, 50);

        /// <summary>狙い方向</summary>
        [NonSerialized]
        private bool mtStylusDirection = true;
        /// <summary>測定姿勢</summary>
        [NonSerialized]
        private bool mtMeasPose = true;

        /// <summary>連続解析管理クラス</summary>
        private ContAnaManager moContAnaManager;

        /// <summary>プロセス状態</summary>
        [NonSerialized]
        private readonly CheckEnum<E_ProcessCondition> moCheckStatus = new CheckEnum<E_ProcessCondition>(E_ProcessCondition.None);

        /// <summary>拡張表示状態</summary>
        [NonSerialized]
        private bool mtExpand = true;

        /// <summary> プレビュー </summary>
        private bool mtPreviewVisibled;

        /// <summary>計算ポイント情報入力</summary>
        private CalcPointBuffer moCalcPointBuffer;

        /// <summary>計算座標系情報</summary>
        [NonSerialized]
        private readonly CheckEnum<E_ContAnaCoordinateMode> moCheckCoordinateMode = new CheckEnum<E_ContAnaCoordinateMode>(E_ContAnaCoordinateMode.RectCoord);

        /// <summary>フォーム座標系情報</summary>
        private FormCoordinateInfo moFormCoordinateInfo = new FormCoordinateInfo();

        /// <summary>再計算条件クラス</summary>
        private RecalcCond moRecalcCond = new RecalcCond();

        /// <summary>再計算時表示設定引継ぎ条件クラス</summary>
        private RecalcDisplaySetRevivalCond moRecalcDisplaySetRevivalCond = new RecalcDisplaySetRevivalCond();

        /// <summary>誤差範囲条件クラス</summary>
        private ErrorBandCond moErrorBandCond = new ErrorBandCond();

        /// <summary>表示条件画面表示条件クラス</summary>
        private DisplayCondFrmElementCond moDisplayCondFrmElementCond = new DisplayCondFrmElementCond();

        /// <summary>表示条件クラス</summary>
        private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

        /// <summary>プロセス呼び出しリスト</summary>
        private List<E_ElementRecallType> moElementList = new List<E_ElementRecallType>();
        /// <summary>プロセス呼び出し組み合わせリスト</summary>
        private List<String> moCombinationList = new List<String>();

        /// <summary>取得刃先方向番号</summary>
        [NonSerialized]
        private int miPickUpDir;

        /// <summary> 親プロセス </summary>
        private BaseContAnaProcess moParentProcess;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected BaseContAnaProcess()
        {
            // The buffer gets this instance as its owner at construction. Clone depends on this,
            // because the new object already has its own buffer before Copy fills it.
            // SerializeAfterProcess passes this instance to the buffer again together with the
            // manager, which also covers a buffer that was replaced through the CalcPointBuffer
            // setter.
            this.moCalcPointBuffer = new CalcPointBuffer(this);
        }

        #region プロパティ

        /// <summary>表示用プロセス名を取得</summary>
        public string ProcessName
        {
            get
            {
                // Returns the resource key itself, not a translated string. NameInfo is the member
                // that resolves keys into display text through ResManager.
                return ResKeyContAnaProcessName;
            }
        }
        #endregion
        /// <summary>
        /// ラベルフィルター種類
        /// </summary>
        public abstract ElementLabelNameCond.E_Type LabelType { get; }
        /// <summary>
        /// プロセス種類取得
        /// </summary>
        public abstract E_ContAnaProcessType ProcessType { get; }

        /// <summary>グループ名</summary>
        public abstract String ReskeyContAnaGroupName { get; }

        /// <summary>
        /// プロセス名リソースキー取得
        /// </summary>
        public abstract String ResKeyContAnaProcessName { get; }

        /// <summary>
        /// アイコン画像取得
        /// </summary>
        public abstract Icon Icon { get; }

        /// <summary>
        /// プロセスの生成。使うのはPanelText
        /// </summary>
        /// <returns></returns>
        public abstract BaseContAnaProcess CreateContAnaProcess();

        /// <summary>
        /// 計算ポイント入力から実行されるか
        /// </summary>
        public abstract bool HasCalcPointInput { get; }

        /// <summary>
        /// ログID取得
        /// </summary>
        public abstract string InfoLogId { get; }

        /// <summary>
        /// 連続解析表示条件表示か取得
        /// </summary>
        protected abstract bool IsDisplayCondVisible { get; }

        /// <summary>
        /// 再計算条件表示か取得
        /// </summary>
        protected abstract bool IsRecalcCondVisible { get; }

        /// <summary>
        /// 計算条件ツリーを追加
        /// </summary>
        public abstract void CondTreeNode(CondTreeNodeList oList);

        /// <summary>
        /// 実行
        /// </summary>
        protected abstract void Execute();

        /// <summary>
        /// 実行中か
        /// </summary>
        public abstract bool IsExecute { get; }

        /// <summary>
        /// 補足説明
        /// </summary>
        public abstract string ExplanationResKey { get; }

        /// <summary>
        /// 要素呼出種類
        /// </summary>
        public abstract E_ElementRecallType ElementRecallType { get; }

        /// <summary>
        /// プロセスフォーム計算と連携か
        /// </summary>
        public abstract bool ProcessFormFixed { get; }

        /// <summary>
        /// 計算結果へ計算結果を追加するか
        /// </summary>
        public abstract bool IsAddCalcResult { get; }

        /// <summary>
        /// 取消可能か
        /// </summary>
        public abstract bool IsUndo { get; }

        /// <summary>
        /// 実行時の取消コマンドを取得
        /// </summary>
        public abstract IUndoCommand CreateUndoCommand(FrameContAna oFrameContAna);

        /// <summary>
        /// ヘルプ画面id取得
        /// </summary> 
        public abstract int HelpMapId { get; }

        /// <summary>
        /// データクリア
        /// </summary>
        public abstract void DataClear();

        /// <summary>
        /// 計算ポイント入力フォームデータ追加
        /// </summary>
        /// <param name="obj">計算ポイント入力</param>
        public abstract void AddCalcPoint(CalcPointInputTypeResult obj);

        /// <summary>
        /// 計算結果表示形式取得
        /// </summary>
        public abstract E_CalcResultAreaOutputType ResultOutputType { get; }

        /// <summary>
        /// 値の正否の条件変更可能か
        /// </summary>
        public abstract bool IsChangeCalcCondMenu { get; }

        /// <summary>
        /// 計算データ削除できるか
        /// </summary>
        public abstract bool IsDeleteCalcDataMenu { get; }

        /// <summary>
        /// 計算結果パラメータリスト取得
        /// </summary>
        [XmlIgnore]
        public abstract List<IResultParamData> ResultParameterList { get; }

        /// <summary>
        /// 結果表示パネル表示か
        /// </summary>
        public abstract bool IsFrameResultVisible { get; }

        /// <summary>
        /// 計算入力情報を取得
        /// </summary>
        public abstract InputTypeInfo InputTypeInfo { get; }

        /// <summary>
        /// フォーム全入力か
        /// </summary>
        public abstract bool IsFormAllSelect { get; }

        /// <summary>
        /// 要素呼出時の統合対象か
        /// </summary>
        public abstract bool EnabledReentry { get; }

        /// <summary>
        /// 連続解析結果表示ボタンの前で表示されるか
        /// </summary>
        public abstract bool VisibleBeforeCalcResult { get; }

        /// <summary>
        /// 連続解析元表示ボタンの表示
        /// </summary>
        public abstract bool VisibleOrigin { get; }

        /// <summary>
        /// ラベル確認用
        /// </summary>
        public CheckString CheckLabel
        {
            // Exposes the same CheckString object that backs Label, so validation done through it
            // and reads or writes through Label act on one shared value.
            get { return moCheckLabel; }
        }

        /// <summary>
        /// ラベル
        /// </summary>
        [XmlElement(ElementName = "Label")]
        public string Label
        {
            get
            {
                // The backing field is NonSerialized, so binary serialization leaves the label
                // out. The XmlElement attribute on this property is what lets XML serialization
                // save and restore it through this getter and setter.
                return this.moCheckLabel.Data;
            }

            set
            {
                this.moCheckLabel.Data = value;
            }
        }

        /// <summary>
        /// ラベル次要素名称取得
        /// </summary>
        public virtual void GetDefaultLabel()
        {
            // Asks the manager's label manager for the next label of this process's LabelType, so
            // ContAnaManager must already be set. CondEdit calls this after capturing the current
            // label transaction, so a cancelled dialog can roll the allocation back.
            Label = ContAnaManager.ElementLabelManager.GetNextLabel(LabelType);
        }

        /// <summary>
        /// 連続解析管理クラス取得設定
        /// </summary>
        [XmlIgnore]
        public virtual ContAnaManager ContAnaManager
        {
            get
            {
                // The field has no NonSerialized attribute, so binary serialization keeps it, but
                // the property is XmlIgnore. After an XML load it stays null until
                // SerializeAfterProcess assigns it, and BaseLength, GetDefaultLabel, MeasDate and
                // MakeUseFormList all dereference it.
                return this.moContAnaManager;
            }

            set
            {
                this.moContAnaManager = value;
            }
        }

        /// <summary>
        /// プレビュー表示取得設定
        /// </summary>
        [XmlIgnore]
        public bool PreviewVisibled
        {
            get
            {
                // CalcPointUndo clears this flag before rolling the buffer back. XmlIgnore keeps
                // it out of XML, but the field itself is not marked NonSerialized.
                return this.mtPreviewVisibled;
            }

            set { this.mtPreviewVisibled = value; }
        }

        /// <summary>
        /// 計算ポイント情報入力取得設定
        /// </summary>
        [XmlElement(ElementName = "CalcPointBuffer")]
        public CalcPointBuffer CalcPointBuffer
        {
            get { return this.moCalcPointBuffer; }
            set { this.moCalcPointBuffer = value; }
        }

        /// <summary>
        /// 計算座標系情報
        /// </summary>
        public CheckEnum<E_ContAnaCoordinateMode> CheckCoordinateMode
        {
            get { return this.moCheckCoordinateMode; }
        }

        /// <summary>
        /// 計算座標系取得設定
        /// </summary>
        [XmlElement(ElementName = "CoordinateMode")]
        public E_ContAnaCoordinateMode CoordinateMode
        {
            get
            {
                // The CheckEnum behind this defaults to RectCoord. BaseLength,
                // BelongFormCoordinateInfo and ElementDisplayCondDisplaySetting all branch on this
                // value, so changing it changes marker size, the coordinate system used for
                // conversions, and the error-band mode.
                return this.moCheckCoordinateMode.Data;
            }

            set
            {
                this.moCheckCoordinateMode.Data = value;
            }
        }

        /// <summary>
        /// フォーム座標系情報取得設定
        /// </summary>
        [XmlElement(ElementName = "FormCoordinateInfo")]
        public FormCoordinateInfo FormCoordinateInfo
        {
            get { return this.moFormCoordinateInfo; }
            set { this.moFormCoordinateInfo = value; }
        }

        /// <summary>
        /// ベースの長さ
        /// </summary>
        [XmlIgnore]
        protected Double BaseLength
        {
            get
            {
                // RectCoord and PolarCoord size markers from the active frame's active controller.
                // Every other mode falls through to a choice on the frame's CollationMode:
                // LineDraw uses LineBaseLength and anything else uses SubstantialBaseLength. All
                // four helpers return 20 percent of the shorter side of the current view.
                if (CoordinateMode == E_ContAnaCoordinateMode.RectCoord)
                {
                    return RectBaseLength();
                }
                else if (CoordinateMode == E_ContAnaCoordinateMode.PolarCoord)
                {
                    return PolarBaseLength();
                }
                else
                {
                    // Reached only for modes other than RectCoord and PolarCoord, such as
                    // Collation. Both helpers receive the active controller, so the result depends
                    // on what that controller currently shows.
                    if (ContAnaManager.ActiveFrame.CollationMode == E_CollationMode.LineDraw)
                    {
                        return LineBaseLength(ContAnaManager.ActiveFrame.ActiveController);
                    }
                    else
                    {
                        return SubstantialBaseLength(ContAnaManager.ActiveFrame.ActiveController);
                    }
                }
            }
        }

        /// <summary>
        /// マーカーのサイズ直交
        /// </summary>
        /// <returns></returns>
        private Double RectBaseLength()
        {
            Double tdRect;
            // Reads the current view area of the active controller on each call, so the marker
            // size follows zooming and panning instead of being cached.
            Double tdHeight = ContAnaManager.ActiveFrame.ActiveController.DrawManager.CurrentViewArea.Height;
            Double tdWidth = ContAnaManager.ActiveFrame.ActiveController.DrawManager.CurrentViewArea.Width;

            // Example: a view 40 high and 100 wide gives 40 * 0.2 = 8. When both sides are equal,
            // the width branch runs and gives the same value.
            if (tdHeight < tdWidth)
            {
                tdRect = (tdHeight * 0.2);
            }
            else
            {
                tdRect = (tdWidth * 0.2);
            }
            return tdRect;
        }

        /// <summary>
        /// マーカーのサイズ極座標
        /// </summary>
        /// <returns></returns>
        private Double PolarBaseLength()
        {
            Double tdRect;
            Double tdHeight = ContAnaManager.ActiveFrame.ActiveController.DrawManager.CurrentViewArea.Height;
            // The polar view width is in radians. It is converted to degrees and multiplied by
            // 1000 before the comparison, while the height keeps its raw units. Example: height
            // 10, width 0.5 rad gives about 28.65 degrees, so about 28648. The height is smaller,
            // so the result is 10 * 0.2 = 2.
            Double tdWidth = UnitChangeFunction.RadianToDegree(ContAnaManager.ActiveFrame.ActiveController.DrawManager.CurrentViewArea.Width) * 1000;

            if (tdHeight < tdWidth)
            {
                tdRect = (tdHeight * 0.2);
            }
            else
            {
                tdRect = (tdWidth * 0.2);
            }
            return tdRect;
        }

        /// <summary>
        /// マーカーのサイズ実体像
        /// </summary>
        /// <returns></returns>
        internal Double SubstantialBaseLength(DisplayController oDisplayController)
        {
            // Uses the same 20-percent rule as RectBaseLength, but on a controller passed in, so
            // the view measured need not be the active one. Example: height 30, width 12 gives
            // 2.4.
            Double tdRect;
            Double tdHeight = oDisplayController.DrawManager.CurrentViewArea.Height;
            Double tdWidth = oDisplayController.DrawManager.CurrentViewArea.Width;

            if (tdHeight < tdWidth)
            {
                tdRect = (tdHeight * 0.2);
            }
            else
            {
                tdRect = (tdWidth * 0.2);
            }
            return tdRect;
        }

        /// <summary>
        /// マーカーのサイズ線
        /// </summary>
        /// <returns></returns>
        internal Double LineBaseLength(DisplayController oDisplayController)
        {
            // Uses a formula identical to SubstantialBaseLength. BaseLength chooses between the
            // two only by the active frame's CollationMode.
            Double tdRect;
            Double tdHeight = oDisplayController.DrawManager.CurrentViewArea.Height;
            Double tdWidth = oDisplayController.DrawManager.CurrentViewArea.Width;

            if (tdHeight < tdWidth)
            {
                tdRect = (tdHeight * 0.2);
            }
            else
            {
                tdRect = (tdWidth * 0.2);
            }
            return tdRect;
        }

        /// <summary>
        /// 再計算条件クラス取得設定
        /// </summary>
        [XmlElement(ElementName = "RecalcCond")]
        public RecalcCond RecalcCond
        {
            get { return this.moRecalcCond; }
            set { this.moRecalcCond = value; }
        }

        /// <summary>
        /// 再計算時表示設定引継ぎ条件
        /// </summary>
        [XmlElement(ElementName = "RecalcDisplaySetRevivalCond")]
        public RecalcDisplaySetRevivalCond RecalcDisplaySetRevivalCond
        {
            get { return this.moRecalcDisplaySetRevivalCond; }
            set { this.moRecalcDisplaySetRevivalCond = value; }
        }

        /// <summary>
        /// 誤差範囲条件クラス取得設定
        /// </summary>
        [XmlElement(ElementName = "ErrorBandCond")]
        public ErrorBandCond ErrorBandCond
        {
            get { return this.moErrorBandCond; }
            set { this.moErrorBandCond = value; }
        }

        /// <summary>
        /// 計算要素条件表示条件クラス取得設定
        /// </summary>
        [XmlElement(ElementName = "DisplayCondFrmElementCond")]
        public DisplayCondFrmElementCond DisplayCondFrmElementCond
        {
            get { return this.moDisplayCondFrmElementCond; }
            set { this.moDisplayCondFrmElementCond = value; }
        }

        /// <summary>
        /// 表示条件取得
        /// </summary>
        public CtlConditionview ConditionPanel()
        {
            // Hands out the input panel only while IsProcessExec is true. The base
            // ConditionviewPanel returns null, so unless a subclass overrides it, this returns
            // null in both branches.
            if (IsProcessExec)
            {
                return ConditionviewPanel;
            }

            return null;
        }

        /// <summary>
        /// クローン作成
        /// </summary>
        public virtual BaseContAnaProcess Clone()
        {
            // Uses the runtime type, so a clone of a subclass is that same subclass and not the
            // abstract base.
            Type t = this.GetType();

            // GetConstructor with Type.EmptyTypes finds only a public parameterless constructor.
            // If the concrete class lacks one, ci is null and the Invoke call below throws a
            // NullReferenceException.
            System.Reflection.ConstructorInfo ci = t.GetConstructor(Type.EmptyTypes);

            BaseContAnaProcess newobj = (BaseContAnaProcess)ci.Invoke(null);

            // The new instance has already built a fresh buffer and fresh condition objects in its
            // constructor and field initializers. Copy fills those objects from this instance
            // instead of sharing them.
            newobj.Copy(this);

            return newobj;
        }

        /// <summary>
        /// プロセス実行
        /// </summary> 
        public virtual void ProcessExecute()
        {
            // Execute runs first and the status is set only after it returns. If Execute throws,
            // the previous status stays.
            Execute();
            // The stored value is plain Ok. The next read of Status turns it into CollationOk or
            // CollationError when the result parameters report Ok or Error.
            Status = E_ProcessCondition.Ok;
        }

        /// <summary>
        /// データ確認
        /// </summary>
        public virtual void CheckData()
        {
            // Validation is passed to each owned condition object in this fixed order. The label,
            // status and coordinate mode are not checked here.
            CalcPointBuffer.CheckData();
            DisplayCondArray.CheckData();
            this.FormCoordinateInfo.CheckData();
            RecalcCond.CheckData();
            RecalcDisplaySetRevivalCond.CheckData();
            ErrorBandCond.CheckData();
            this.DisplayCondFrmElementCond.CheckData();
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー元</param>
        public virtual void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // Manager and parent are copied as shared references. The buffer and each condition
            // object are filled through their own Copy methods, so this instance keeps its own
            // objects. PickUpDir, StylusDirection, MeasPose, PreviewVisibled and the recall lists
            // are not copied and keep this instance's values.
            ContAnaManager = oBaseContAnaProcess.ContAnaManager;
            CoordinateMode = oBaseContAnaProcess.CoordinateMode;
            ParentProcess = oBaseContAnaProcess.ParentProcess;
            CalcPointBuffer.Copy(oBaseContAnaProcess.CalcPointBuffer);
            DisplayCondArray.Copy(oBaseContAnaProcess.DisplayCondArray);
            // Reading the source's Status runs its getter. If the source holds Ok, CollationOk or
            // CollationError, the value copied is the one recomputed from the source's result
            // parameters, and the source's stored status is rewritten as a side effect.
            Status = oBaseContAnaProcess.Status;
            this.FormCoordinateInfo.Copy(oBaseContAnaProcess.FormCoordinateInfo);
            RecalcCond.Copy(oBaseContAnaProcess.RecalcCond);
            RecalcDisplaySetRevivalCond.Copy(oBaseContAnaProcess.RecalcDisplaySetRevivalCond);
            ErrorBandCond.Copy(oBaseContAnaProcess.ErrorBandCond);
            this.DisplayCondFrmElementCond.Copy(oBaseContAnaProcess.DisplayCondFrmElementCond);
            Label = oBaseContAnaProcess.Label;
            // Label is copied through the property, so it goes into this instance's own
            // CheckString and not by swapping checker objects.
            Expand = oBaseContAnaProcess.Expand;
        }

        /// <summary>
        /// 初期値保存
        /// </summary>
        public virtual void SaveDefault()
        {
        }

        /// <summary>
        /// 再計算条件ツリーを追加
        /// </summary>
        protected virtual void RecalcCondTreeNode(TreeNode uRootNode)
        {
            CondAsyncTreeNode oNode = new CondAsyncTreeNode();
            // The panel is built lazily by this delegate. RecalcCond is read when the delegate
            // runs, so the panel binds to whatever condition object this process holds at that
            // moment, not the one held when the node was created.
            oNode.MakePanel = new CreateCondPanel(() =>
            {
                CtlRecalcCond oPanel = new CtlRecalcCond();
                oPanel.InitData(this.RecalcCond);
                return oPanel;
            });
            // The tree node text comes from this resource key and not from a literal string.
            oNode.ResKey = "Res_Recalculation";
            uRootNode.Nodes.Add(oNode);
        }

        /// <summary>
        /// 再計算時手入力可能か
        /// </summary>
        internal virtual bool IsRecalcManualInputAvailable
        {
            get { return true; }
        }

        /// <summary>
        /// データ再登録可能か
        /// </summary>
        public bool IsReregistrationCalcPoint
        {
            get { return false; }
        }

        /// <summary>
        /// 保持コマンド作成
        /// </summary>
        public virtual IList<IUndoCommand> CreateHoldCommand(IUndoCommand oUndoCommand)
        {
            // The base returns null rather than an empty list, so code reading this result has to
            // accept null.
            return null;
        }

        /// <summary>
        /// 連続解析再抽出・再測定前実行
        /// </summary>
        public virtual void BeforeManualRecalc()
        { }

        /// <summary>
        /// プロセス実行か取得
        /// </summary>
        public virtual bool IsProcessExec { get { return true; } }

        /// <summary>
        /// プロセス初期化
        /// </summary> 
        public virtual void Init() { }

        /// <summary>
        /// Preview
        /// </summary>
        /// <param name="oResultDrawControl">結果</param>
        /// <param name="eLayer">表示レイヤ</param>
        public virtual void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer) { }

        /// <summary>
        /// 計算中プレビュー
        /// </summary>
        public virtual void ProgressPreview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer) { }

        /// <summary>
        /// 結果プレビュー
        /// </summary>
        /// <param name="oResultDrawControl">結果</param>
        /// <param name="eLayer">表示レイヤ</param>
        public virtual void PreviewResult(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer) { }


        /// <summary>
        /// 寸法線位置初期化
        /// </summary>
        public virtual void InitDimensionLinePosition() { }

        /// <summary>
        /// 寸法線位置変更
        /// </summary>
        /// <param name="oFormCoordinateInfo">新座標系補正量</param>
        public virtual void ChangeDimensionLinePosition(FormCoordinateInfo oFormCoordinateInfo) { }

        /// <summary>
        /// 寸法線位置戻し
        /// </summary>
        public virtual void RecoveryDimensionLinePosition(BaseContAnaProcess oBaseContAnaProcess) { }

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="obj">描画先</param>
        /// <param name="eLayer">表示レイヤ</param>
        /// <param name="oCalcElementDisplayCond">要素表示時状態</param>
        public virtual void Draw(IResultDrawControl obj, E_TargetLayer eLayer, CalcElementDisplayCond oCalcElementDisplayCond) { }

        /// <summary>
        /// ラベル描画
        /// </summary>
        /// <param name="obj">描画先</param>
        /// <param name="eLayer">表示レイヤ</param>
        /// <param name="oCalcElementDisplayCond">要素表示時状態</param>
        /// <param name="oColor">描画カラー</param>
        public virtual void DrawLabel(IResultDrawControl obj, E_TargetLayer eLayer, CalcElementDisplayCond oCalcElementDisplayCond, Color oColor) { }

        /// <summary>
        /// 名目複数操作がありますか。
        /// </summary>
        /// <returns></returns>
        public virtual bool MultiOperation()
        {
            return false;
        }
        /// <summary>
        /// 名目複数操作の次動作。
        /// </summary>
        public virtual void NextOperation()
        {
        }
        /// <summary>
        /// 連続解析元に計算結果を適用することのみを行う実体視追加点集計プロセス専用
        /// </summary>
        public virtual void PreCalc()
        {
        }

        /// <summary>
        /// 連続解析実行情報を保存する。
        /// 複数操作モードの場合実行後次のモードになるため
        /// 次の項目のモードを記憶して、名目再測定を行ってもモードがズレないようにする。
        /// </summary>
        public virtual void SaveExecuteInfo()
        {
        }

        /// <summary>
        /// 複数結果ですか
        /// </summary>
        public virtual bool HasMultiResult
        {
            get { return false; }
        }

        /// <summary>
        /// インデックスの結果を選択
        /// </summary>
        /// <param name="index">結果インデックス0から。</param>
        public virtual void SelectResult(int index)
        { }

        /// <summary>
        /// 再計算の条件か
        /// </summary>
        public virtual bool RecalcCondCheck(BaseContAnaProcess obj)
        {
            // Recalculation eligibility at this level depends only on comparing the error-band
            // conditions of this process and obj. The coordinate mode, recalculation and display
            // conditions play no part.
            return this.ErrorBandCond.RecalcCondCheck(obj.ErrorBandCond);
        }

        /// <summary>
        /// フォーム番号取得
        /// </summary>
        public virtual int FormNumber { get { return this.CalcPointBuffer.FormNumber; } }

        /// <summary>
        /// 照合元フォーム番号
        /// </summary>
        public virtual int CollationFormNumber { get { return FormNumber; } }

        /// <summary>
        /// 入力画面取得
        /// </summary>
        protected virtual CtlConditionview ConditionviewPanel
        {
            get { return null; }
        }

        /// <summary>
        /// 実行時メッセージ出力を行うか
        /// </summary>
        /// <returns></returns>
        public virtual bool ExecuteMessageOutput()
        {
            return true;
        }

        /// <summary>
        /// 保存前処理
        /// </summary>
        public virtual void SerializePreProcess()
        {
            // Only the calculation-point buffer needs a pre-save step at this level. The condition
            // objects are saved as they are.
            CalcPointBuffer.SerializePreProcess();
        }

        /// <summary>
        /// 開く後処理
        /// </summary>
        public virtual void SerializeAfterProcess(ContAnaManager oContAnaManager)
        {
            // Restores the manager link first, because it is XmlIgnore and missing after an XML
            // load. Then the buffer relinks with both the manager and this process as its owner.
            ContAnaManager = oContAnaManager;
            CalcPointBuffer.SerializeAfterProcess(oContAnaManager, this);
        }

        /// <summary>
        /// 情報View更新するか
        /// </summary>
        public virtual bool IsUpdateInformationView { get { return false; } }

        /// <summary>
        /// オプション使用チェック
        /// 各処理プロセスでオプションが対象状態か判定
        /// </summary>
        /// <param name="oDocumentOption">オプション情報</param>
        internal virtual void CheckContOption(CheckDocumentOption oDocumentOption)
        {
        }

        /// <summary>
        /// 条件設定後処理
        /// </summary>
        protected virtual void AfterCondEdit()
        {
        }


        /// <summary>Geometryラベルを表示する位置(2DPoint)</summary>
        [XmlIgnore]
        public virtual IRPoint2d Coord2LabelLocationPoint
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// レイアウト検索
        /// </summary>
        /// <param name="oElementSelector">結果要素情報</param>
        /// <param name="oClickPoint">クリック位置</param>
        /// <returns>選択結果</returns>
        public virtual ILayoutTarget LayoutSearch(IElementSelectionControl oElementSelector, IRPoint2d oClickPoint)
        {
            return null;
        }

        /// <summary>
        /// ラベル選択状態取得
        /// </summary>
        /// <param name="oElementSelector">結果要素情報</param>
        /// <param name="oClickPoint">クリック位置</param>
        /// <returns>選択結果</returns>
        public virtual bool IsLabelSelected(IElementSelectionControl oElementSelector, IRPoint2d oClickPoint)
        {
            return false;
        }

        /// <summary>
        ///  解析元選択チェック
        /// </summary>
        internal virtual void CheckApplyContAna(IFormData oSelectFormData)
        { }

        /// <summary>
        /// 更新対象か調べる。
        /// (更新対象ならば更新対象リストにadd)
        /// </summary>
        /// <param name="oProcessList">プロセスリスト</param>
        /// <param name="oRemoveFormInfo">削除情報</param>
        /// <param name="oRemoveCoordinateInfo">管理座標系削除情報</param>
        /// <returns>判定結果</returns>
        public virtual bool DependenceCheck(List<BaseContAnaProcess> oProcessList,
            RemoveFormInfo oRemoveFormInfo, RemoveCoordinateInfo oRemoveCoordinateInfo)
        {
            // The buffer decides dependence from the removal information and the list gathered so
            // far. When it reports a dependence, this process adds itself, so the list grows as
            // processes are checked one by one, and the same result is also returned.
            bool tbResult = CalcPointBuffer.DependenceCheck(oProcessList, oRemoveFormInfo);
            if (tbResult)
            {
                oProcessList.Add(this);
            }
            return tbResult;
        }

        /// <summary>
        /// PointArray2d取得
        /// </summary>
        public virtual PointArray2d PointArray2d { get { return null; } }

        /// <summary>
        /// 測定日取得
        /// </summary>
        public DateTime MeasDate
        {
            get
            {
                // Looks up the connected form data by FormNumber through the manager on every
                // read. It needs ContAnaManager set and a form number the manager can resolve.
                return this.ContAnaManager.ConnectData(this.FormNumber).MeasDate;
            }
        }

        /// <summary>
        /// フォームデータ翻訳取得
        /// </summary>
        [XmlIgnore]
        public virtual IFormDataTranslate TranslateFormData
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// フォームデータ翻訳プロセスか
        /// </summary>
        [XmlIgnore]
        internal virtual bool IsTranslateProcess
        {
            get { return false; }
        }

        /// <summary>
        /// フォームデータ翻訳要素再計算時は結果を空にする
        /// </summary>
        internal virtual void TranslateResultClear() { }

        /// <summary>
        /// 連続解析文書へのリンク御削除時の案内メッセージ取得
        /// </summary>
        [XmlIgnore]
        internal virtual String DocumentLinkDeleteMessage
        {
            get { return String.Empty; }
        }

        /// <summary>
        ///  アイコン取得
        /// </summary>
        /// 16X16のアイコンを返す
        public Icon GetIcon
        {
            // Builds a new 16x16 Icon from the subclass Icon on every access. Icon is IDisposable,
            // so each returned object belongs to whoever reads it.
            get { return new Icon(Icon, new Size(16, 16)); }
        }

        /// <summary>
        /// 面粗さ解析入力形状フォームデータ取得
        /// </summary>
        public virtual IFormData MeasureFormDataSurfAna
        {
            get { return null; }
        }

        /// <summary>
        /// トータルプロファイルデータ求めるか。
        /// </summary>
        public virtual void ExecuteSetTotalProfileData()
        { }

        /// <summary>
        /// 連続解析条件文字列
        /// </summary>
        [XmlIgnore]
        public virtual List<String> CalcInfo
        {
            get { return null; }
        }

        /// <summary>
        /// 取得刃先方向
        /// </summary>
        [XmlElement(ElementName = "PickUpDir")]
        public int PickUpDir
        {
            // The field is NonSerialized, so only XML persistence, through this property as
            // element PickUpDir, keeps the value.
            get { return this.miPickUpDir; }
            set { this.miPickUpDir = value; }
        }

        /// <summary>
        /// 取得刃先ベクトル
        /// </summary>
        /// 測定経路作成する際に用いる
        /// 優先：取得刃先ベクトル > 測定刃先のベクトル
        /// キャラ：マシン座標系(取得刃先がない)
        /// XYZ性能ボード：計測機座標系(取得刃先がない)
        /// 将来性能ボード：XYZ性能ボード
        [XmlElement(ElementName = "StylusDirection")]
        public bool StylusDirection
        {
            // Follows the same pattern as PickUpDir. Binary serialization skips the field, XML
            // stores it as StylusDirection, and a new instance starts at true.
            get { return this.mtStylusDirection; }
            set { this.mtStylusDirection = value; }
        }

        /// <summary>
        /// 測定姿勢
        /// </summary>
        /// 測定経路作成する際に用いる
        /// 取得できない場合はtrueの状態を
        /// 取得できる場合はFormから取ってくる
        [XmlElement(ElementName = "MeasPose")]
        public bool MeasPose
        {
            // XML stores this as MeasPose, binary serialization skips the field, and the default
            // value is true.
            get { return this.mtMeasPose; }
            set { this.mtMeasPose = value; }
        }

        /// <summary>
        /// コード/コード2(再計算条件)読込
        /// </summary>
        public virtual void DocLoad(DocStreamController oStreamCont, String sSavePath)
        {
            // At this level only the recalculation condition reads from the document stream.
            // DocSave writes the same object with the same controller and path, so the two stay
            // paired.
            this.RecalcCond.DocLoad(oStreamCont, sSavePath);
        }

        /// <summary>
        /// コード/コード2(再計算条件)保存
        /// </summary>
        public virtual void DocSave(DocStreamController oStreamCont, String sSavePath)
        {
            this.RecalcCond.DocSave(oStreamCont, sSavePath);
        }

        /// <summary>
        ///  連続解析プロセスインデックス算出文字列作成
        /// </summary>
        public virtual string GetContAnaProcessResultIndex(BaseContAnaProcess oTargetProcess, String sSeparator)
        {
            // When the target is this process, returns its position in the manager's result list
            // as text, for example "3", or "-1" if it is not in the list. Any other target gives
            // an empty string.
            if (oTargetProcess.Equals(this))
            {
                return this.ContAnaManager.ContAnaProcessResultList.IndexOf(this).ToString();
            }

            return String.Empty;
        }

        /// <summary>
        ///  連続解析プロセス取得
        /// </summary>
        public virtual BaseContAnaProcess GetContAnaProcessResult(String sKey)
        {
            return null;
        }

        /// <summary>
        /// 連続解析ベースプロセス条件更新
        /// </summary>
        public virtual void UpdateCond(Boolean tFrmConditionview)
        { }

        /// <summary>
        /// プレリミナリ結果削除
        /// </summary>
        public virtual void ClearPreResult()
        { }

        /// <summary>
        /// AI用処理か
        /// </summary>
        public virtual bool IsAI
        {
            get { return false; }
        }

        /// <summary>
        /// AIで計算する図形か
        /// </summary>
        public virtual bool IsAICalcProcessSelect
        {
            get { return false; }
        }

        /// <summary>
        /// 計算実行前に実行
        /// </summary>
        public virtual void BeforeAICalcProcess()
        { }

        /// <summary>
        /// 使用するフォーム一覧をアップデート
        /// </summary>
        public virtual void MakeUseFormList()
        {
            // フォーム情報の表示有り無しを全てなしにする
            for (int i = 0; i < ContAnaManager.FormDataManager.FormDataInfoList.Count; i++)
            {
                // Every form's rect and polar display flags are cleared before any calculation
                // point runs. After the loop below, only the forms that a calculation point marks
                // again are displayed.
                ContAnaManager.FormDataManager.FormDataInfoList[i].RectDisplayFlag = false;
                ContAnaManager.FormDataManager.FormDataInfoList[i].PolarDisplayFlag = false;
            }

            if (CalcPointBuffer != null)
            {
                //計算データの計算設定先フォームを表示状態にする
                foreach (var oCalcPoint in CalcPointBuffer.CalcPointList)
                {
                    // Each calculation point marks the forms it uses. Running this after the
                    // clearing pass is what keeps forms that are no longer used hidden.
                    oCalcPoint.MakeUseFormList();
                }
            }
        }

        /// <summary>
        /// ファイルのバージョン更新
        /// </summary>
        /// <param name="oVersionInfo">（保存されているファイルの）バージョン情報</param>
        public virtual void UpdateVersion(VersionInfo oVersionInfo)
        {
            // Only files saved before the angle-cursor version are migrated. Newer files go
            // through unchanged.
            if (oVersionInfo.IsOld(E_DocumentVersion.ContAnaProcessBaseAngleCursorImprove))
            {
                // This migration changes the calculation points and ErrorBandCond.AngleTheta, so
                // it has to run before code that relies on the migrated angle data.
                AngleCursorImproveUpdateVersion();
            }
        }

        /// <summary>
        /// 計算終了後の「ファイルのバージョン更新」の処理を行う
        /// </summary>
        /// <remarks>
        /// 計算終了後で更新するバージョンの場合のみ処理を記述する
        /// </remarks>
        /// <param name="oVersionInfo">（保存されているファイルの）バージョン情報</param>
        public virtual void UpdateVersionAfterUpdateCalc(VersionInfo oVersionInfo)
        { }

        /// <summary>
        /// 角度カーソル指向強化版データの値更新
        /// </summary>
        private void AngleCursorImproveUpdateVersion()
        {
            // A null buffer means there is nothing to migrate, so the error-band angle stays as
            // loaded.
            if (CalcPointBuffer == null)
            {
                return;
            }

            bool flag = false;
            InputAngleCursorResult oAngleCursorResult;
            double dtemp;

            foreach (var calcPointResult in CalcPointBuffer.CalcPointList)
            {
                // Only angle-cursor input results take part. Every other calculation-point type is
                // skipped.
                oAngleCursorResult = calcPointResult as InputAngleCursorResult;
                if (oAngleCursorResult == null)
                {
                    continue;
                }

                // 角度カーソルの角度の絶対値の最大値をテーマにあてる
                dtemp = oAngleCursorResult.AngleCursorImproveUpdateVersion();
                // The first non-zero value whose ratio AngleRadius / value is below 1 sets
                // AngleTheta, and flag blocks any later ones. The loop keeps going, so every
                // remaining angle-cursor result still gets its own migration call. Example:
                // AngleRadius 0.5 and value 1 give ratio 0.5, so AngleTheta = asin(0.5) ≈ 0.5236
                // rad (30 degrees).
                if (!JudgeConstant.IsZero(dtemp) && flag == false)
                {
                    if (JudgeConstant.IsLessThan((ErrorBandCond.AngleRadius / dtemp), 1))
                    {
                        // 要素表示条件の角度幅を修正対象文書の角度の絶対値の最大値で計算する
                        ErrorBandCond.AngleTheta = Math.Abs(Math.Asin(ErrorBandCond.AngleRadius / dtemp));
                        // Once set, flag stops any later angle-cursor result from overwriting
                        // AngleTheta, even one with a larger value.
                        flag = true;
                    }
                }
            }
        }

        /// <summary>
        /// 基準度的入力出力性(規格値)初期化
        /// </summary>
        /// <param name="oActiveDocument">アクティブ文書</param>  
        public virtual void InitUpperLowerLimit(DocumentControl oActiveDocument)
        { }

        /// <summary>
        /// 最初の計算データか
        /// </summary>
        public virtual bool IsSetFirstInputType()
        {
            //保存データから計算実行を行うと、データが残ってしまう。
            //消してもいいのでTrue返す。
            if (CalcPointBuffer.Count == 0)
            {
                // An empty buffer counts as the first input, so true is returned only when the
                // buffer holds no calculation points.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 条件編集時常に表示するか
        /// </summary>
        public virtual bool IsDisplayCondEditAlwaysVisible
        {
            get { return false; }
        }

        ///<summary>条件設定する</summary>
        ///<returns>設定が有効になったか</returns>
        public bool CondEdit()
        {
            // The current label transaction is captured before GetDefaultLabel takes a new label.
            // Rolling back to it after a cancelled dialog undoes exactly that allocation.
            var e = ContAnaManager.ElementLabelManager.CurrentTransaction;
            GetDefaultLabel();
            // The dialog appears when the display-condition flag is set or the subclass forces it.
            // Otherwise the optional element display setting is applied without a dialog, the new
            // label is kept, and true is returned.
            if ((this.DisplayCondFrmElementCond.DisplayCondFlag) || IsDisplayCondEditAlwaysVisible)
            {
                bool ret = CondShow();
                if (!ret)
                {
                    // A cancelled dialog gives the new label back to the label manager, so the
                    // label numbering does not advance.
                    ContAnaManager.ElementLabelManager.UndoTransaction(e);
                }
                return ret;
            }
            else
            {
                // Runs only for subclasses that return true from
                // ElementDisplayCondDisplaySettingFlg. The base returns false, so nothing is
                // changed here by default.
                if (ElementDisplayCondDisplaySettingFlg)
                {
                    ElementDisplayCondDisplaySetting();
                }
                return true;
            }
        }

        ///<summary>表示条件を表示して条件を設定する</summary>
        ///<returns>設定が有効になったか</returns>
        public virtual bool CondShow()
        {
            var tbRet = false;

            // The using block disposes the modal form once ShowDialog returns, whatever the
            // result.
            using (FrmElementCond obj = new FrmElementCond())
            {
                obj.InitData(this);
                // Passes false when IsDisplayCondEditAlwaysVisible is true, and true otherwise.
                obj.SetVisibleDisplayCondFlag(!IsDisplayCondEditAlwaysVisible);

                if (obj.ShowDialog() == DialogResult.OK)
                {
                    // Edited data is written back only on OK, then the AfterCondEdit hook runs.
                    // Any other dialog result leaves the process unchanged and returns false.
                    obj.GetData(this);
                    AfterCondEdit();
                    tbRet = true;
                }
            }

            return tbRet;
        }

        /// <summary>
        /// 元データの座標系取得
        /// </summary>
        protected IRCoord2dInfo BelongFormCoordinateInfo
        {
            get
            {
                //座標系モードで取得
                if (CoordinateMode == E_ContAnaCoordinateMode.RectCoord)
                {
                    //元データ取得
                    return this.ContAnaManager.FormDataManager.
                        FormDataInfoList[this.FormNumber].CoordinateInfo.Coord2dInfo();
                }

                //元データ取得
                Point2d tOrigin = SerializablePoint2d.OriginPoint();
                // Every mode other than RectCoord gets a coordinate system built from the origin
                // point and the X-axis vector, not one taken from the form data.
                Vector2d tVector = SerializableVector2d.Vector2dXAxis();
                return new Coord2dInfo(tOrigin, tVector);
            }
        }

        /// <summary>
        /// 指定した点を座標系C2からC1へ変換する
        /// </summary>
        /// <param name="oPoint">座標C1に変換する点</param>
        /// <returns>座標C1に変換された点</returns>
        public Point2d CoordinateC2toC1(IRPoint2d oPoint)
        {
            // BelongFormCoordinateInfo is rebuilt on each call. With RectCoord it indexes
            // FormDataInfoList directly by FormNumber, so the form number must be a valid list
            // index. Changes to the coordinate mode or form data take effect on the very next
            // conversion.
            return Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC2toC1(this.BelongFormCoordinateInfo, oPoint);
        }

        /// <summary>
        /// 指定した点を座標系C1からC2へ変換する
        /// </summary>
        /// <param name="oPoint">座標C2に変換する点</param>
        /// <returns>座標C2に変換された点</returns>
        public Point2d CoordinateC1toC2(IRPoint2d oPoint)
        {
            return Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray.CalcCreateC1toC2(this.BelongFormCoordinateInfo, oPoint);
        }

        /// <summary>
        /// 指定したベクトルを座標系C2からC1へ変換する
        /// </summary>
        /// <param name="oVector">座標C1に変換するベクトル</param>
        /// <returns>座標C1に変換されたベクトル</returns>
        public Vector2d CoordinateC2toC1(IRVector2d oVector)
        {
            // The vector overloads convert through the same source-form coordinate system as the
            // point overloads, so points and directions stay consistent with each other.
            return Brasanor.Selrazo.Calc2d.Calc.Vector.Vector_Vector.CalcCreateC2toC1(this.BelongFormCoordinateInfo, oVector);
        }

        ///<summary>指定したベクトルを座標系C1からC2へ変換する</summary>
        public Vector2d CoordinateC1toC2(IRVector2d oVector)
        {
            return Brasanor.Selrazo.Calc2d.Calc.Vector.Vector_Vector.CalcCreateC1toC2(this.BelongFormCoordinateInfo, oVector);
        }

        /// <summary>
        /// 要素表示状態設定するか
        /// </summary>
        protected virtual bool ElementDisplayCondDisplaySettingFlg
        {
            get { return false; }
        }

        ///<summary>要素表示状態設定</summary>
        protected void ElementDisplayCondDisplaySetting()
        {
            // Display modes are copied from the subclass visibility flags each time this runs, so
            // any earlier values on DisplayCondArray and RecalcCond are overwritten.
            this.DisplayCondArray.DisplayMode = this.IsDisplayCondVisible;
            this.RecalcCond.DisplayMode = this.IsRecalcCondVisible;
            E_ErrorBandMode e;
            // The error-band mode follows the coordinate mode only when the buffer contains an
            // input form. Otherwise, and for any unlisted mode, it is None. Example: PolarCoord
            // with an input form gives Polar, and the same mode without one gives None.
            if (CalcPointBuffer.IsContainInputForm)
            {
                switch (CoordinateMode)
                {
                    case E_ContAnaCoordinateMode.RectCoord:
                        e = E_ErrorBandMode.Rect;
                        break;
                    case E_ContAnaCoordinateMode.PolarCoord:
                        e = E_ErrorBandMode.Polar;
                        break;
                    case E_ContAnaCoordinateMode.Collation:
                        e = E_ErrorBandMode.Collation;
                        break;
                    default:
                        e = E_ErrorBandMode.None;
                        break;
                }
            }
            else
            {
                e = E_ErrorBandMode.None;
            }
            // Set after the switch so that every path, including the no-input-form path, assigns
            // exactly one mode.
            ErrorBandCond.ErrorBandMode = e;
        }

        #region ContAnaProcess
        /// <summary> 親プロセス </summary>
        [XmlIgnore]
        public BaseContAnaProcess ParentProcess
        {
            get { return moParentProcess; }
            set { moParentProcess = value; }
        }

        /// <summary>プロセス名表示</summary>
        public string NameInfo
        {
            get
            {
                // Builds the group text, a space, the process text in parentheses, a space, then
                // the label in square brackets. Both keys are resolved through ResManager while
                // the label is used as is.
                string tsStr = ResManager.GetString(ReskeyContAnaGroupName);
                tsStr += " (";
                tsStr += ResManager.GetString(ResKeyContAnaProcessName);
                tsStr += ") ";
                tsStr += "[" + Label + "]";

                return tsStr;
            }
        }

        /// <summary>プロセス状態</summary>
        public CheckEnum<E_ProcessCondition> CheckStatus
        {
            get { return this.moCheckStatus; }
        }

        /// <summary>プロセス状態</summary>
        [XmlElement(ElementName = "Status")]
        public virtual E_ProcessCondition Status
        {
            get
            {
                // Recomputes only when the stored status is Ok, CollationOk or CollationError. It
                // resets to Ok, then any parameter with Ok raises it to CollationOk, and the first
                // parameter with Error sets CollationError and stops the scan. The result is
                // written back, so reading has a side effect. Example: [Ok, Error] gives
                // CollationOk, then CollationError. Any other stored status is returned without
                // scanning.
                if (this.moCheckStatus.Data == E_ProcessCondition.Ok ||
                    this.moCheckStatus.Data == E_ProcessCondition.CollationOk ||
                    this.moCheckStatus.Data == E_ProcessCondition.CollationError)
                {
                    this.moCheckStatus.Data = E_ProcessCondition.Ok;

                    // The list comes from the subclass. With no Ok or Error parameters, for
                    // example an empty list, the status stays Ok.
                    foreach (IResultParamData tParam in this.ResultParameterList)
                    {
                        if (tParam.Status == Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.E_ParameterCondition.Error)
                        {
                            // An Error wins over any Ok seen before it. Breaking here keeps a
                            // later Ok from overwriting CollationError.
                            this.moCheckStatus.Data = E_ProcessCondition.CollationError;
                            break;
                        }

                        if (tParam.Status == Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.E_ParameterCondition.Ok)
                        {
                            // There is no break, so the scan continues and a later Error can still
                            // override this.
                            this.moCheckStatus.Data = E_ProcessCondition.CollationOk;
                        }
                    }
                }

                // Returns the stored value, which for the three success states is the value just
                // recomputed.
                return this.moCheckStatus.Data;
            }

            set
            {
                // Stores the raw value. A later read can still turn a stored Ok, CollationOk or
                // CollationError into another of those three.
                this.moCheckStatus.Data = value;
            }
        }

        /// <summary>
        /// 再計算条件表示するか
        /// </summary>
        public virtual bool IsRecalcExecuteMenu
        {
            get { return true; }
        }

        /// <summary>
        /// 結果ツリー作成
        /// </summary>
        public virtual void MakeResultTreeNode(ResultTreeNodeList oList)
        {
            // Adds a single result node that references this process. The base contributes no
            // child nodes.
            ResultTreeNode node = new ResultTreeNode(this);
            oList.Add(node);
        }

        /// <summary>
        /// パラメータ表示情報取得(要素リストから呼ばれる)
        /// </summary>
        public virtual ParameterDisplayInfo MakeGetParameterDisplayInfo()
        {
            return null;
        }

        /// <summary>
        /// パラメータ表示情報を適用(要素リストから呼ばれる)
        /// </summary>
        public virtual void SetParameterDisplayInfo(ParameterDisplayInfo oParameterDisplayInfo) { }

        /// <summary>
        /// 計算点表示情報取得(要素リストから呼ばれる)
        /// </summary>
        public virtual ElementDisplayInfo MakeGetElementDisplayInfo()
        {
            return null;
        }

        /// <summary>
        /// 計算要素表示情報適用(要素リストから呼ばれる)
        /// </summary>
        public virtual void SetElementDisplayInfo(ElementDisplayInfo oElementDisplayInfo) { }

        /// <summary>グループエレメントか</summary>
        public bool IsGroupElement
        {
            get { return false; }
        }

        /// <summary>結果要素リスト取得</summary>
        [XmlIgnore]
        public virtual List<IResultCalcData> ResultCalcDataList
        {
            get
            {
                // Returns a new empty list on every read, so adding items to it changes nothing in
                // this process.
                return new List<IResultCalcData>();
            }
        }

        /// <summary>拡張表示</summary>
        [XmlElement(ElementName = "Expand")]
        public bool Expand
        {
            get { return this.mtExpand; }
            set { this.mtExpand = value; }
        }

        /// <summary>
        /// 照合名目情報初期化
        /// </summary>
        public virtual void InitCollationInfo()
        { }

        /// <summary>表示条件</summary>
        [XmlElement(ElementName = "DisplayCondArray")]
        public DisplayCondArray DisplayCondArray
        {
            get { return this.moDisplayCondArray; }
            set { this.moDisplayCondArray = value; }
        }

        /// <summary>
        /// 計算結果を選択したか
        /// </summary>
        public virtual bool ElementSearch(IElementSelectionControl oElementSelection, IRPoint2d oSearchPoint)
        {
            return false;
        }

        /// <summary>
        /// 選択状態で表示
        /// </summary>
        public virtual void SelectedPreview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer, Color oColor)
        {
        }

        /// <summary>
        /// 使用できる計算要素リスト取得
        /// 同一レイヤーかつ、自身よりも後ろにあるものとする
        /// </summary>
        public virtual void MakeRecallList(List<BaseContAnaProcess> oResultElements,
                                           BaseContAnaProcess oActiveProcess, 
                                           IElementSelectionControl oElementSelection, 
                                           IRPoint2d oSearchPoint)
        {

        }

        /// <summary>
        /// 組み合わせのキー作成
        /// </summary>
        /// <param name="eElementRecallType1">要素呼出種類</param>
        /// <param name="eElementRecallType2">要素呼出種類</param>
        /// <returns>キー</returns>
        protected String CreateKey(E_ElementRecallType eElementRecallType1, E_ElementRecallType eElementRecallType2)
        {
            String ret;
            // Enum CompareTo compares the underlying values, so the key does not depend on
            // argument order. (B, A) and (A, B) both produce the name of the smaller value
            // followed by the larger one, joined with no separator.
            if (eElementRecallType1.CompareTo(eElementRecallType2) > 0)
            {
                ret = eElementRecallType2.ToString() + eElementRecallType1.ToString();
            }
            else
            {
                ret = eElementRecallType1.ToString() + eElementRecallType2.ToString();
            }
            return ret;
        }

        /// <summary>
        /// プロセス呼び出しリスト取得
        /// </summary>
        [XmlIgnore]
        protected List<E_ElementRecallType> ElementList
        {
            get { return this.moElementList; }
        }

        /// <summary>
        /// プロセス呼び出し組み合わせリスト取得
        /// </summary>
        [XmlIgnore]
        protected List<String> CombinationList
        {
            get { return this.moCombinationList; }
        }

        /// <summary>
        /// プロセス呼び出しリスト追加
        /// </summary>
        /// <param name="eElementRecallType1">要素呼出種類</param>
        /// <param name="eElementRecallType2">要素呼出種類</param>
        protected void AddCombinationList(E_ElementRecallType eElementRecallType1, E_ElementRecallType eElementRecallType2)
        {
            // Goes through CreateKey, so each pair is stored in its order-independent form. A pair
            // added twice appears twice, because List allows duplicates.
            CombinationList.Add(CreateKey(eElementRecallType1, eElementRecallType2));
        }
        #endregion

        
        /// <summary>拡張情報表示</summary>
        public virtual bool IsDetail
        {
            get
            {
                return true;
            }
        }
        /// <summary>拡張情報表示onOFF</summary>
        public virtual bool DetailOnOff
        {
            get
            {
                // Reads the global operation condition on every access instead of storing it per
                // process, so all processes follow the current system setting.
                return ContAnaSystemCond.GetInstance.OperationCond.Detail;
            }
        }
        /// <summary>拡張情報表示panel</summary>
        public virtual bool VisiblePanelDetail
        {
            get
            {
                return false;
            }
        }

        /// <summary>計算ポイント情報のundo</summary>
        public virtual void CalcPointUndo()
        {
            // The preview flag is cleared before the buffer rolls back its calculation points.
            PreviewVisibled = false;
            CalcPointBuffer.Undo();
        }

        /// <summary>calcPointDataに移動情報があるか</summary>
        public bool IsMove{ get{ return CalcPointBuffer.IsMove();} }
        /// <summary>calcPointDataに未保存情報があるか</summary>
        public bool IsCalcPointUndo { get { return CalcPointBuffer.IsUndo(); } }

        /// <summary>要素の呼び出しかどうか</summary>
        public virtual bool IsElementRecall(BaseContAnaProcess obj)
        {
            // Returns false as soon as any calculation point's ProcessElement equals obj, and true
            // otherwise, including when the buffer is empty. Equals is called on obj, so obj must
            // not be null.
            for (int i = 0; i < CalcPointBuffer.Count; i++)
            {
                if (obj.Equals(CalcPointBuffer[i].ProcessElement))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
