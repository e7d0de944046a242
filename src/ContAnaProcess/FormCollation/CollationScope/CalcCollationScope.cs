/*
 * Runs a form collation that compares measured form points with design data and stores the
 * comparison result in ResultFormCollationInfo. The target form number picks the mode. With 0, the
 * form comes from FormDataNumber's composition form number and the entered calc points act as
 * design ranges. With a nonzero number, that form is used directly and the calc points act as
 * measured ranges. A whole-area selection compares everything. Execute gathers both profiles,
 * shows a progress dialog tied to the comparison's progress controller and maps evaluation error
 * codes to application exceptions. The same form-number switch also drives the condition panel,
 * input type, dependency hook and which form is marked in use.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Eval;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ProgressDialog;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Common.ProgressDialog;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Calc2d.PFEval.Exception;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationScope
{
    /// <summary>
    /// フォームのデータを採取化する処理
    /// </summary>
    [Serializable]
    public class CalcCollationScope : FormCollationElement
    {
        #region フィールド
        /// <summary>ｱｲｺﾝ</summary>
        private static readonly Icon moIcon = new Icon(typeof(CalcCollationScope), "CalcCollationScope.ico");

        /// <summary>プログレスダイアログ</summary>
        [NonSerialized]
        private ProgressDialogManager moProgressDialog;
        #endregion フィールド

        #region プロパティ

        /// <summary>解析に表示する文字列の種類</summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            get { return ElementLabelNameCond.E_Type.Collation; }
        }

        /// <summary>表示条件設定のメニュー表示／非表示</summary>
        protected override bool IsDisplayCondVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>得意な表示条件</summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            // Only the last of the five flags is set, so SaveDefault and the condition panel treat
            // this element as supporting just that one display condition. A new array is built on
            // every read.
            get { return new DisplayCondArray(false, false, false, false, true); }
        }

        /// <summary>フォーム番号編集条件を取得または設定する。</summary>
        [XmlElement(ElementName = "FormDataNumber")]
        public FormDataNumberCond FormDataNumber
        {
            // XML serialization stores this condition under FormDataNumber through the property.
            // The [NonSerialized] attribute on the backing field only concerns binary
            // serialization.
            get { return moFormDataNumber; }
            set { moFormDataNumber = value; }
        }

        /// <summary>照合対象のフォーム番号</summary>
        public override int CollationFormNumber
        {
            get
            {
                // Example: TargetFormNumber 0 with CompositionFormNumber 2 gives 2.
                // TargetFormNumber 4 gives 4, and FormDataNumber is not read.
                if (FormNumber == 0)
                {
                    return FormDataNumber.CompositionFormNumber;
                }
                return FormNumber;
            }
        }
        #endregion プロパティ
        #region フィールド
        /// <summary>フォーム番号編集条件のチェック値</summary>
        [NonSerialized]
        private FormDataNumberCond moFormDataNumber = new FormDataNumberCond(); 
        #endregion フィールド

        #region メソッド
        /// <summary>
        /// 初期化
        /// </summary>
        public override void Init()
        {
            // The form data collection list is filled from the manager's current data, and the
            // element targets the form the manager has selected.
            FormDataNumber.FormDataCollectionList.Copy(ContAnaProcessExecuteTool.MakeFormDataCollectionList(ContAnaManager));
            TargetFormNumber = ContAnaManager.FormDataManager.SelectFormNumber;
        }

        /// <summary>
        /// この解析条件を解析映像デバイスにコピーする
        /// </summary>
        /// <param name="oBaseContAnaProcess">コピー先</param>
        public override void Copy(BaseContAnaProcess oBaseContAnaProcess)
        {
            // The base Copy already casts hard to FormCollationElement. This as-cast lets another
            // collation subclass through with only the shared fields copied. FormDataNumber is
            // taken over only from a CalcCollationScope.
            base.Copy(oBaseContAnaProcess);
            CalcCollationScope oCalcCollationScope = oBaseContAnaProcess as CalcCollationScope;
            if (oCalcCollationScope == null) return;
            FormDataNumber.Copy(oCalcCollationScope.FormDataNumber);
        }

        #region 解析実行可否
        /// <summary>
        /// 解析の実行可否を出力
        /// </summary>
        /// <returns>true:実行可 false:実行不能</returns>
        public override bool IsProcessExec
        {
            // All three checks must pass: design data present, rect measurement data available and
            // form 0 shown. The first one that fails returns false.
            get
            {
                // 設計データがない
                if (ContAnaManager.FormDataManager.IsDesignDataPresent == false) return false;
                // 角状測定データがない
                if (ContAnaManager.FormDataManager.IsRectMeasDataAvailable == false) return false;
                // 角播状フォームが表示が無い
                if (ContAnaManager.FormDataManager.FormDataInfoList[0].RectDisplayFlag == false) return false;
                return true;
            }
        }
        #endregion 解析実行可否

        #region 「解析を実行しますか」ﾒｯｾｰｼﾞ出力
        /// <summary>
        /// 「解析を実行しますか」ﾒｯｾｰｼﾞ出力
        /// </summary>
        /// <returns>ﾕｰｻﾞｰの指示</returns>
        public override bool ExecuteMessageOutput()
        {
            // The yes/no question is asked only when a comparison result already exists, and
            // answering no cancels. With no earlier result, execution goes ahead without asking.
            if (ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult!=null)
            {
                if (TimsMessageBox.ShowYesNoDialog("Res_ContAna", "Q0118800") == false)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion 「解析を実行しますか」ﾒｯｾｰｼﾞ出力

        #region 解析種類
        /// <summary>
        /// 解析種類
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get
            {
                return E_ContAnaProcessType.CollationScope;
            }
        }
        #endregion 解析種類

        #region 解析定義１つを挿入する時に決まる固有の名称
        /// <summary>
        /// 解析定義１つを挿入する時に決まる固有の名称
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get
            {
                return "Res_CollationScope";
            }
        }
        #endregion 解析定義１つを挿入する時に決まる固有の名称

        #region 解析定義１つを挿入する時に決まるｱｲｺﾝ
        /// <summary>
        /// ｱｲｺﾝ
        /// </summary>
        public override Icon Icon
        {
            // The icon is a static field loaded once from the embedded resource
            // CalcCollationScope.ico beside this type. Every instance returns the same Icon
            // object.
            get { return moIcon; }
        }
        #endregion 解析定義１つを挿入する時に決まるｱｲｺﾝ

        #region 解析条件編集項目メニューの選択時に使用する生成メソッド
        /// <summary>
        /// 撮像種類の選択で使用する新規生成処理
        /// </summary>
        /// <returns>新規生成有無</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // This creates a fresh element carrying the constructor defaults; no condition of this
            // instance is copied into it.
            return new CalcCollationScope();
        }
        #endregion 撮像種類の選択で使用する新規生成処理

        #region 計算ﾎﾟｲﾝﾄ入力の対象可否
        /// <summary>
        /// 計算ﾎﾟｲﾝﾄ入力の対象可否
        /// </summary>
        public override bool HasCalcPointInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// この計算ﾎﾟｲﾝﾄ入力の利用可否を取得する。
        /// </summary>
        /// <returns>利用可否を返す。</returns>
        /// <remarks>外部入力可能な解析項目か否かとは意味が異なる。</remarks>
        public override bool IsExecute
        {
            get
            {
                // This is true once at least one calc point has been entered. Execute reads
                // CalcPointBuffer[0], which needs that entry.
                return this.CalcPointBuffer.Count > 0;
            }
        }
        #endregion 計算ﾎﾟｲﾝﾄ入力の対象可否 

        #region 解析
        /// <summary>
        /// 解析
        /// </summary>
        protected override void Execute()
        {
            // There are two try levels. The inner catch turns PFEvalException into application
            // exceptions. The outer finally closes the progress dialog on success and on every
            // exception.
            try
            {
                ComparisonResult tComparisonResult;
                IRPointArray2d oMeasurePoints;
                MeasureProfileInfo oMeasureProfileInfo;
                DesignProfileInfo oDesignProfileInfo;

                try
                {
                    // Measured points come from the collation form in the current coordinate mode,
                    // paired with that form's discontinuity list. The design profile is taken as a
                    // whole.
                    tComparisonResult = null;
                    oMeasurePoints = ContAnaManager.FormDataManager.FormPointList(CoordinateMode, CollationFormNumber);
                    oMeasureProfileInfo = new MeasureProfileInfo(oMeasurePoints,
                            ContAnaManager.ConnectDataDiscontinuityPoint(CollationFormNumber).DiscontinuityList);
                    oDesignProfileInfo = ContAnaManager.FormDataManager.DesignProfileInfo();

                    // The dialog starts only after the profile data has been gathered. If
                    // gathering throws, the finally still calls StopProgressDialog while
                    // moProgressDialog is null, and StopProgressDialog skips the dialog then.
                    StartProgressDialog();

                    // ｴﾘｱ全体選択
                    if (CalcPointBuffer[0] is InputFormAllSelectResult)
                    {
                        //整合を行う
                        tComparisonResult = DesignedDataComparison.Evalution(oDesignProfileInfo, oMeasureProfileInfo);
                    }
                    // ﾌｫｰﾑ番号毎
                    else if (FormNumber != 0)
                    {
                        // In this branch each calc point result is handed to the comparison as a
                        // measured range in the third argument. The design range argument stays
                        // null.
                        List<IRangeIndex> measureList = new List<IRangeIndex>();
                        foreach (IRangeIndex oResult in CalcPointBuffer.CalcPointList)
                        {
                            measureList.Add(oResult);
                        }
                        //整合を行う
                        tComparisonResult = DesignedDataComparison.Evalution(oDesignProfileInfo, oMeasureProfileInfo, measureList, null);
                    }
                    // 複数ﾌｫｰﾑ選択
                    else
                    {
                        // 設計値はﾌｫｰﾑ指定しない。
                        List<IRangeIndex> designList = new List<IRangeIndex>();
                        // In form number 0 mode the same calc points are passed as design ranges
                        // in the fourth argument. The measured range argument stays null.
                        foreach (IRangeIndex oResult in CalcPointBuffer.CalcPointList)
                        {
                            designList.Add(oResult);
                        }
                        //整合を行う
                        tComparisonResult = DesignedDataComparison.Evalution(oDesignProfileInfo, oMeasureProfileInfo, null, designList);
                    }

                    // 整合性エラー
                    if (tComparisonResult.StandardDeviation == Double.MaxValue)
                        throw new TimsErrorException("E0118804");

                    // 結果を格納する
                    ResultFormCollationInfo.ComparisonResult = tComparisonResult;
                }
                catch (PFEvalException oPFEvalException)
                {
                    // ResultFormCollationInfo is written only after a successful comparison, so
                    // any exception leaves its previous result in place. Design and measured data
                    // overflow and underflow each map to their own message key.
                    String tError =String.Empty;
                    if (oPFEvalException.ErrorCode.Equals(EvalErrorCode_DesignedDataComparison.DesignDataOverFlow))
                    {
                        tError = "E0118800";
                    }
                    else if (oPFEvalException.ErrorCode.Equals(EvalErrorCode_DesignedDataComparison.DesignDataUnderFlow))
                    {
                        tError = "E0118801";
                    }
                    else if (oPFEvalException.ErrorCode.Equals(EvalErrorCode_DesignedDataComparison.MeasureDataOverFlow))
                    {
                        tError = "E0118802";
                    }
                    else if (oPFEvalException.ErrorCode.Equals(EvalErrorCode_DesignedDataComparison .MeasureDataUnderFlow))
                    {
                        tError = "E0118803";
                    }
                    else if (oPFEvalException.ErrorCode.Equals(EvalErrorCode_DesignedDataComparison.UserStop))
                    {
                        // UserStop is rethrown as TimsNoMessageException, so it never reaches the
                        // TimsErrorException below.
                        throw new TimsNoMessageException("E0118805");
                    }
                    // The evaluation exception is kept as the inner exception of the application
                    // error.
                    throw new TimsErrorException(tError,oPFEvalException);
                }
            }
            finally
            {
                // This is the parameterless overload, not the stop-button handler. It also runs
                // when profile gathering threw before StartProgressDialog.
                StopProgressDialog();
            }
        }

        /// <summary>
        /// プログレスバーを開始する
        /// </summary>
        private void StartProgressDialog()
        {
            // DoEvents lets pending window messages run before the dialog appears. The progress
            // handler is attached to the shared controller before the dialog is created. The stop
            // button is wired to the two-argument StopProgressDialog.
            System.Windows.Forms.Application.DoEvents();
            DesignedDataComparison.ProgressController().OnProgressPerform += new EventHandler<ProgressDialogEventArgs>(UpdateProgressDialog);
            moProgressDialog = MakeProgressDialog(
                "Res_InExecution",
                "Res_ExecuteCollation",
                100);
            moProgressDialog.StopButtonPressedEventHandler += new EventHandler(StopProgressDialog);
            moProgressDialog.Start();
        }

        /// <summary>
        /// プログレスバーを停止する
        /// </summary>
        private void StopProgressDialog()
        {
            // Detaching with a new delegate works because delegates compare equal by target and
            // method. This happens before the null check, so the controller handler is removed
            // even when no dialog was created.
            DesignedDataComparison.ProgressController().OnProgressPerform -= new EventHandler<ProgressDialogEventArgs>(UpdateProgressDialog);
            if (moProgressDialog == null) return;
            moProgressDialog.StopButtonPressedEventHandler -= new EventHandler(StopProgressDialog);
            moProgressDialog.Stop();
            moProgressDialog.Dispose();
            // Clearing the field makes any later call return early at the null check.
            moProgressDialog = null;
        }

        /// <summary>
        /// プログレスバー作成
        /// </summary>
        /// <param name="sTitleResKey">タイトルのリソースキー</param>
        /// <param name="sStatusResKey">ステータスのリソースキー</param>
        /// <param name="iProgressMax">プログレスの最大値</param>
        /// <returns>プログレスバーの管理を担うクラス</returns>
        private ProgressDialogManager MakeProgressDialog(string sTitleResKey, string sStatusResKey, int iProgressMax)
        {
            // The dialog uses a block-style bar from 0 to iProgressMax in steps of 1. Execute
            // passes 100, so progress values set in UpdateProgressDialog are read on a 0 to 100
            // scale.
            ProgressDialogManager oProgressDialog = new ProgressDialogManager(sTitleResKey, sStatusResKey, true, 0);

            oProgressDialog.ChageProgressBarStyle(System.Windows.Forms.ProgressBarStyle.Blocks, 0, iProgressMax, 1);
            oProgressDialog.SetStopButtonLabel(E_StopButtonType.絶対停止);
            oProgressDialog.IsShowGuidanceWhenStopEventHappen = true;
            oProgressDialog.SetDialogTopMost(true);
            return oProgressDialog;
        }

        /// <summary>
        /// プログレスバーの値が更新されたときイベントが呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント呼出元</param>
        /// <param name="oArgs">進み具合</param>
        private void UpdateProgressDialog(object sender, ProgressDialogEventArgs oArgs)
        {
            // Each progress event sets the bar to the reported value with no scaling.
            moProgressDialog.ProgressBarSetValue(oArgs.ProgressValue);
        }

        /// <summary>
        /// ユーザーが停止ボタンを押した時に呼ばれるメソッド
        /// </summary>
        /// <param name="sender">イベント呼出元</param>
        /// <param name="oArgs">空のEventArgｓ</param>
        private void StopProgressDialog(object sender, EventArgs oArgs)
        {
            // This only sets IsStop on the comparison's progress controller. The dialog stays open
            // until Execute's finally calls the parameterless StopProgressDialog.
            DesignedDataComparison.ProgressController().IsStop = true;
        }
        #endregion 解析

        #region 解析条件編集画面（表示）
        /// <summary>
        /// フレームに表示するパネルを取得する。
        /// </summary>
        protected override CtlConditionview ConditionviewPanel
        {
            get
            {
                // The condition view panel exists only in form number 0 mode, where it edits
                // FormDataNumber. Other form numbers get null.
                if (FormNumber == 0)
                {
                    CtlCollationScopeCondview oCondview = new CtlCollationScopeCondview();
                    oCondview.InitData(FormDataNumber);
                    return oCondview;
                }
                return null;
            }
        }
        #endregion 解析条件編集画面（表示）

        #region 解析ログのｱﾌﾟﾘ情報ﾛｸﾞ出力IDを出力
        /// <summary>
        /// 解析ログのｱﾌﾟﾘ情報ﾛｸﾞ出力IDを出力
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0118850"; }
        }
        #endregion 解析ログのｱﾌﾟﾘ情報ﾛｸﾞ出力IDを出力

        #region メニュー固定指示の伝搬
        /// <summary>
        /// ツリーの上位にメニュー固定指示の伝搬を出力
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return true; }
        }
        #endregion メニュー固定指示の伝搬

        #region 計算ﾎﾟｲﾝﾄ入力をｺｰﾁｬｰﾄに表示するための初期設定
        /// <summary>
        /// 計算ﾎﾟｲﾝﾄ入力をｺｰﾁｬｰﾄに表示するための初期設定を出力
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get
            {
                // Form number 0 takes segment input. A nonzero form number takes FormScope input,
                // and only in that mode does IsFormAllSelect allow whole-area selection.
                if (FormNumber == 0)
                {
                    return new InputTypeInfo(E_InputType.Segment);
                }
                return new InputTypeInfo(E_InputType.FormScope,
                    false,
                    true,
                    false,
                    false,
                    false);
            }
        }
        #endregion 計算ﾎﾟｲﾝﾄ入力をｺｰﾁｬｰﾄに表示するための初期設定

        #region 表示チャートｴﾘｱ全体を計算ﾎﾟｲﾝﾄ入力可能か
        /// <summary>
        /// 表示ｺｰﾁｬｰﾄｴﾘｱ全体を計算ﾎﾟｲﾝﾄ入力可能か
        /// </summary>
        public override bool IsFormAllSelect
        {
            get
            {
                if (FormNumber == 0)
                {
                    return false;
                }
                return true;
            }
        }
        #endregion 表示チャートｴﾘｱ全体を計算ﾎﾟｲﾝﾄ入力可能か

        #region 再描画の有無
        /// <summary>
        /// 再描画の有無
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }
        #endregion 再描画の有無

        #region 解析前の状態で解析条件編集エリアに出力するか
        /// <summary>
        /// 解析前の状態で解析条件編集エリアに出力するか
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }
        #endregion 解析前の状態で解析条件編集エリアに出力するか

        #region 原点復帰アナログ信号の解析条件について
        /// <summary>
        /// 原点復帰アナログ信号の解析条件について
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }
        #endregion 原点復帰アナログ信号の解析条件について

        #region 詳細の編集可否
        /// <summary>
        /// 詳細の読込可否
        /// </summary>
        public override bool IsDetail
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 詳細のON/OFF
        /// </summary>
        public override bool DetailOnOff
        {
            get
            {
                return true;
            }
        }
        #endregion 詳細の編集可否

        #region 計算ﾎﾟｲﾝﾄ入力結果の追加
        /// <summary>
        /// どんな計算ﾎﾟｲﾝﾄ入力にも統一して対応する
        /// </summary>
        /// <param name="obj">計算ﾎﾟｲﾝﾄ入力結果</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
            // Every input result is appended as it is, with no filtering. Execute later reads them
            // in order through CalcPointList.
            CalcPointBuffer.Add(obj);
        }
        #endregion 計算ﾎﾟｲﾝﾄ入力結果の追加

        #region 計算ﾎﾟｲﾝﾄ入力（Res取得用）
        /// <summary>
        /// 計算ﾎﾟｲﾝﾄ入力解説（リソース取得用）
        /// </summary>
        public override string ExplanationResKey
        {
            get
            {
                return "Res_CalcPointInput";
            }
        }
        #endregion 計算ﾎﾟｲﾝﾄ入力（Res取得用）

        #region ヘルプのID
        /// <summary>
        /// ヘルプのID
        /// </summary>
        public override int HelpMapId
        {
            get { return 1611060100; }
        }
        #endregion ヘルプのID

        #region 表示条件取得
        /// <summary>
        /// 表示条件を取得します。
        /// </summary>
        /// <returns>表示条件</returns>
        public override ElementDisplayInfo MakeGetElementDisplayInfo()
        {
            // This returns a new info filled, through Copy, with the supported display set and the
            // current display conditions.
            ElementDisplayInfo oInfo = new ElementDisplayInfo();
            oInfo.ElementDisplayEnabled.Copy(ElementDisplayEnabled);
            oInfo.DisplayCondArray.Copy(DisplayCondArray);
            return oInfo; 
        }
        #endregion 表示条件取得

        #region 表示条件設定
        /// <summary>
        /// 表示条件を設定する
        /// </summary>
        /// <param name="oElementDisplayInfo">設定情報</param>
        public override void SetElementDisplayInfo(ElementDisplayInfo oElementDisplayInfo)
        {
            // Only the display conditions are taken back. The supported set stays fixed by
            // ElementDisplayEnabled, and the argument's copy of it is ignored.
            DisplayCondArray.Copy(oElementDisplayInfo.DisplayCondArray);
        }
        #endregion 表示条件設定

        #region 計算ﾎﾟｲﾝﾄ入力結果の表示
        /// <summary>
        /// 計算ﾎﾟｲﾝﾄ入力結果の表示
        /// </summary>
        /// <param name="obj">描画を行うチャートクラス</param>
        /// <param name="eLayer">描画を行うﾚｲﾔ</param>
        /// <param name="oCalcElementDisplayCond">起動している解析条件</param>
        public override void Draw(IResultDrawControl obj, E_TargetLayer eLayer, CalcElementDisplayCond oCalcElementDisplayCond)
        {
            // Calc points are drawn only while the calc point display flag is on, using the calc
            // point color from the running element's style.
            if (DisplayCondArray.CalcPoint.DisplayFlag)
            {
                CalcPointBuffer.Draw(obj, eLayer, oCalcElementDisplayCond.ElementStyleCond.CalcPointColor);
            }
        }
        #endregion 計算ﾎﾟｲﾝﾄ入力結果の表示

        #region 別の依存関係（下に依存する要素用）チェック
        /// <summary>
        /// 別の依存関係（下に依存する要素用）チェック
        /// </summary>
        /// <param name="oProcessList">削除対象ﾌﾟﾛｾｽ番号ﾘｽﾄ</param>
        /// <param name="oRemoveFormInfo">除外するフォーム挿入に関する情報</param>
        /// <param name="oRemoveCoordinateInfo">座標値削除に関する情報</param>
        /// <param name="tRet">依存関係の伝搬値</param>
        /// <returns>
        /// true:他のﾌﾟﾛｾｽと依存関係があり削除に適さない
        /// </returns>
        public override bool DependenceOriginCheck(List<BaseContAnaProcess> oProcessList, RemoveFormInfo oRemoveFormInfo, RemoveCoordinateInfo oRemoveCoordinateInfo, bool tRet)
        {
            // Only form number 0 mode depends on its composition form, and other modes return the
            // incoming value. Example: composition form 3 with RectList[3] set adds this element
            // and returns true. DependenceCheck calls this only with false, so otherwise false
            // comes back.
            if (FormNumber != 0) return tRet;
            if (oRemoveFormInfo.RectList[FormDataNumber.CompositionFormNumber])
            {
                oProcessList.Add(this);
                tRet = true;
            }
            else
            {
                tRet = false;
            }
            return tRet;
        }
        #endregion 別の依存関係（下に依存する要素用）チェック
        /// <summary>
        /// 必要データのみを残すために、使用する解析条件と使用するデータ変化させる処理
        /// </summary>
        public override void MakeUseFormList()
        {
            //解析条件であるサーフェイスに関係のあるデータを使用中にする。
            base.MakeUseFormList();

            //基準フォームを使用中にする。
            if (FormNumber == 0)
            {
                // The reference form is marked as used: the composition form in form number 0
                // mode, form 0 otherwise. Example: FormNumber 3 marks entry 0, and FormNumber 0
                // with composition form 2 marks entry 2. Entry 0 holds the same flag IsProcessExec
                // requires.
                ContAnaManager.FormDataManager.FormDataInfoList[FormDataNumber.CompositionFormNumber].RectDisplayFlag = true;
            }
            else
            {
                ContAnaManager.FormDataManager.FormDataInfoList[0].RectDisplayFlag = true;
            }
        }
        /// <summary>
        /// 設定対象確認
        /// </summary>
        /// <returns>true:設定可能</returns>
        public override bool IsSetFirstInputType()
        {
            // Form number 0 mode always answers false. Other form numbers defer to the base rule.
            if (FormNumber == 0)
            {
                return false;
            }
            return base.IsSetFirstInputType();
        }
        #endregion メソッド
    }
}
