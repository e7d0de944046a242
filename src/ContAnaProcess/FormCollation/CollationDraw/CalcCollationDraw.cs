/*
 * Overlays a measured profile on the design profile and stores the comparison result.
 * ExecuteMessageOutput must run first. It requires the measured data at index 0 to be displayed
 * and at least one other form to be displayed, and it asks before an existing result is replaced.
 * It then sets TargetFormNumber from the other panel's selection, from the only displayed form, or
 * from a selection dialog. Execute reads that form's points and discontinuities together with the
 * design profile, and runs DesignedDataComparison.Evalution while a progress dialog is shown. It
 * converts evaluation error codes into log codes. The dialog and the comparison's shared progress
 * controller are linked by handlers that StartProgressDialog adds and StopProgressDialog removes.
 */
using System;
using System.Xml.Serialization;

using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Exception;
using Brasanor.Selrazo.Calc2d.PFEval.Eval;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.ProgressDialog;
using Brasanor.Selrazo.Calc2d.Common.ProgressDialog;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using EvalErrorCode_DesignedDataComparison = Brasanor.Selrazo.Calc2d.PFEval.Eval.EvalErrorCode_DesignedDataComparison;
using Color = System.Drawing.Color;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw
{
    /// <summary>
    /// 図面重ねあわせを計算する
    /// 作用：図面重ねあわせを計算する
    /// </summary>
    [Serializable]
    public class CalcCollationDraw : FormCollationElement
    {
        #region Member

        /// <summary>
        /// プログレスバー
        /// </summary>
        [NonSerialized]
        private ProgressDialogManager moProgressDialog;

        /// <summary>
        /// アイコン
        /// </summary>
        private static System.Drawing.Icon moIcon = new System.Drawing.Icon(typeof(CalcCollationDraw), "CalcCollationDraw.ico");
        #endregion Member

        #region Property

        /// <summary>
        /// ラベル表示用要素種別
        /// </summary>
        public override ElementLabelNameCond.E_Type LabelType
        {
            // This sets the label category used when the element name is displayed.
            get { return ElementLabelNameCond.E_Type.Collation; }
        }

        /// <summary>
        /// 目標を表示します
        /// </summary>
        protected override bool IsDisplayCondVisible
        {
            // No target display is offered for this process.
            get { return false; }
        }

        /// <summary>
        /// CalcElementの表示許可情報
        /// </summary>
        protected override DisplayCondArray ElementDisplayEnabled
        {
            // All five display permissions are off, so none of the element's display options can
            // be enabled.
            get { return new DisplayCondArray(false, false, false, false, false); }
        }
        #endregion Propety

        #region Constructor

        /// <summary>
        /// コンストラクター
        /// </summary>
        public CalcCollationDraw() : base() { }
        #endregion Constructor

        #region ExecuteMessageOutput

        /// <summary>
        /// 実行確認メッセージ表示判定
        /// </summary>
        /// <returns>正常が実行可能</returns>
        public override bool ExecuteMessageOutput()
        {
            // 線形形態Noの作成
            FormDataNumberCond moFormDataNumberCond = new FormDataNumberCond();
            // The loop starts at 1 because index 0 holds the measured data, which is checked
            // separately below. For example, with four entries where only indices 1 and 3 are
            // displayed, the list gets two entries, so the selection dialog is shown later.
            for (int i = 1; i < (int)ContAnaManager.FormDataManager.FormDataInfoList.Count; i++)
            {
                if (ContAnaManager.FormDataManager.FormDataInfoList[i].RectDisplayFlag)
                {
                    // The stored value is the form index itself. It is read back below as the
                    // target form number.
                    moFormDataNumberCond.FormDataCollectionList.Add(FormDataResManager.GetFormDataResKey(i), i);
                }
            }

            // 初期(＝測定データ)の表示チェック
            bool isDispMeasureData = ContAnaManager.FormDataManager.FormDataInfoList[0].RectDisplayFlag;
            // Without the measured data displayed there is nothing to compare, so the user is
            // informed and execution is refused.
            if (!isDispMeasureData)
            {
                TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0118800");
                return false;
            }

            // 線形形態が選択されているかチェック
            if (moFormDataNumberCond.FormDataCollectionList.Count < 1)
            {
                // At least one form other than the measured data must be displayed to act as the
                // comparison target.
                TimsMessageBox.ShowInfomationDialog("Res_ContAna", "J0118801");
                return false;
            }

            // 再計算確認
            if (ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult != null)
            {
                // The question is asked only when an earlier comparison result exists. Answering
                // No keeps that result and cancels the run.
                if (!TimsMessageBox.ShowYesNoDialog("Res_ContAna", "Q0118800"))
                {
                    return false;
                }
            }

            // 適合対象線形形態Noの選択
            // 線形形態が一つの場合はそれを初期値として採用しメッセージ表示なし実行に進む
            if (ContAnaManager.FormDataManager.SelectFormNumber == 0)
            {
                // A value of 0 means no form was chosen in the other panel, so the target is taken
                // from the displayed forms instead.
                if (moFormDataNumberCond.FormDataCollectionList.Count == 1)
                {
                    // With exactly one candidate, the dialog is skipped and that form's index
                    // becomes the target.
                    this.TargetFormNumber = (int)moFormDataNumberCond.FormDataCollectionList.FormResKeyCollection[0].Value;
                }
                else
                {
                    // 実行ダイアログ用条件作成
                    using (FrmFormDataNumberCond moFormDataNumberCondDialog = new FrmFormDataNumberCond())
                    {
                        // The first candidate is preset as the dialog's initial choice before the
                        // dialog is filled.
                        moFormDataNumberCond.CompositionFormNumber= (int)moFormDataNumberCond.FormDataCollectionList.FormResKeyCollection[0].Value;
                        moFormDataNumberCondDialog.InitData(moFormDataNumberCond);

                        // 実行ダイアログの表示
                        if (moFormDataNumberCondDialog.ShowDialog() == DialogResult.OK)
                        {
                            //-----------------------------------
                            // ダイアログから情報取得
                            //-----------------------------------
                            moFormDataNumberCondDialog.GetData(moFormDataNumberCond);

                            //--------------------------
                            // 情報保持
                            //-------------------------
                            this.TargetFormNumber = moFormDataNumberCond.CompositionFormNumber;
                        }
                        else
                        {
                            // Cancelling the dialog aborts the run, and TargetFormNumber keeps its
                            // previous value.
                            return false;
                        }
                    }
                }
            }
            else
            {
                // 別パネルで選択された線形形態Noを使用
                this.TargetFormNumber = ContAnaManager.FormDataManager.SelectFormNumber;
            }

            // When true is returned, TargetFormNumber has been set on every path, and Execute
            // depends on that.
            return true;
        }
        #endregion ExecuteMessageOutput

        #region CreateContAnaProcess

        /// <summary>
        /// 解析処理を生成します
        /// </summary>
        /// <returns>解析処理</returns>
        public override BaseContAnaProcess CreateContAnaProcess()
        {
            // This returns a new instance with default state. Nothing from this instance is
            // copied.
            return new CalcCollationDraw();
        }
        #endregion CreateContAnaProcess
        #region IContAnaProcess メンバ

        /// <summary>
        /// 解析処理名(ResourceKey)
        /// </summary>
        public override string ResKeyContAnaProcessName
        {
            get { return "Res_FormCollation"; }
        }

        /// <summary>
        /// アイコン取得
        /// </summary>
        public override System.Drawing.Icon Icon
        {
            get { return moIcon; }
        }

        /// <summary>
        /// 解析処理
        /// </summary>
        public override E_ContAnaProcessType ProcessType
        {
            get { return E_ContAnaProcessType.CollationDraw; }
        }
        #endregion IContAnaProcess メンバ

        #region IElement メンバ

        /// <summary>
        /// 座標情報
        /// </summary>
        public override bool HasCalcPointInput
        {
            get { return false; }
        }

        /// <summary>
        /// 実行
        /// </summary>
        public override bool IsExecute
        {
            get { return true; }
        }

        /// <summary>
        /// 処理実行
        /// </summary>
        protected override void Execute()
        {
            try
            {
                // TargetFormNumber is the value fixed by ExecuteMessageOutput. If that method did
                // not run, this reads whatever value the field held before.
                IRPointArray2d toPointArray2d = ContAnaManager.FormDataManager.FormPointList(this.CoordinateMode ,this.TargetFormNumber );
                // The cast requires the returned array to be an actual PointArray2d; any other
                // IRPointArray2d implementation throws InvalidCastException here.
                MeasureProfileInfo measureProfileInfo = new MeasureProfileInfo((PointArray2d)toPointArray2d, ContAnaManager.ConnectDataDiscontinuityPoint(this.TargetFormNumber).DiscontinuityList);

                // The design profile comes from the shared form data manager, not from this
                // process.
                DesignProfileInfo designProfileInfo = ContAnaManager.FormDataManager.DesignProfileInfo();

                // プログレスバー
                StartProgressDialog();

                // The progress dialog is already running, so progress events raised during the
                // evaluation update its bar.
                ComparisonResult comparisonResult = DesignedDataComparison.Evalution(designProfileInfo, measureProfileInfo);
                // A standard deviation of double.MaxValue is treated as a failed comparison. This
                // exception is not a PFEvalException, so it passes the catch below, but finally
                // still closes the progress dialog.
                if (comparisonResult.StandardDeviation == double.MaxValue)
                {
                    throw new TimsErrorException("E0118804");
                }
                // The result is stored only after the evaluation succeeds, so a failed run leaves
                // the previous result unchanged.
                this.ResultFormCollationInfo.ComparisonResult = comparisonResult;
            }
            catch (PFEvalException ex)
            {
                // If no branch below matches, the code stays empty and the exception is still
                // wrapped and rethrown.
                string sLogCode = String.Empty;
                // Each overflow and underflow code for the design or measured data maps to its own
                // log code.
                if (ex.ErrorCode.Equals(EvalErrorCode_DesignedDataComparison.DesignDataOverFlow))
                {
                    sLogCode = "E0118800";
                }
                else if (ex.ErrorCode.Equals(EvalErrorCode_DesignedDataComparison.DesignDataUnderFlow))
                {
                    sLogCode = "E0118801";
                }
                else if (ex.ErrorCode.Equals(EvalErrorCode_DesignedDataComparison.MeasureDataOverFlow))
                {
                    sLogCode = "E0118802";
                }
                else if (ex.ErrorCode.Equals(EvalErrorCode_DesignedDataComparison.MeasureDataUnderFlow))
                {
                    sLogCode = "E0118803";
                }
                else if (ex.ErrorCode.Equals(EvalErrorCode_DesignedDataComparison.UserStop))
                {
                    // A user stop raises TimsNoMessageException instead of TimsErrorException,
                    // which keeps a cancel apart from the failures above.
                    throw new TimsNoMessageException("E0118805");
                }
                // The original PFEvalException is kept as the inner exception.
                throw new TimsErrorException(sLogCode, ex);
            }
            finally
            {
                // プログレスバー
                StopProgressDialog();
            }
        }


        /// <summary>
        /// 処理成功ログコード
        /// </summary>
        public override string InfoLogId
        {
            get { return "I0118800"; }
        }

        /// <summary>
        /// 線形の固定
        /// </summary>
        public override bool ProcessFormFixed
        {
            get { return false; }
        }
        #endregion IElement メンバ

        #region IProcessElement メンバ

        /// <summary>
        /// 計算点入力パネル情報(Add時の情報)
        /// </summary>
        public override InputTypeInfo InputTypeInfo
        {
            get { return new InputTypeInfo(E_InputType.None, false, false, false, false, false); }
        }

        /// <summary>
        /// 線形配列一括選択フラグ取得
        /// </summary>
        public override bool IsFormAllSelect
        {
            get { return false; }
        }

        /// <summary>
        /// 再入力可能
        /// </summary>
        public override bool EnabledReentry
        {
            get { return false; }
        }

        /// <summary>
        /// 計測結果表示前表示判定
        /// </summary>
        public override bool VisibleBeforeCalcResult
        {
            get { return false; }
        }

        /// <summary>
        /// 計算結果原点表示判定
        /// </summary>
        public override bool VisibleOrigin
        {
            get { return false; }
        }

        /// <summary>
        /// 詳細
        /// </summary>
        public override bool IsDetail
        {
            get { return false; }
        }

        /// <summary>
        /// 詳細ON/OFF(画像側から取得)
        /// </summary>
        public override bool DetailOnOff
        {
            get { return false; }
        }

        /// <summary>
        /// 解析結果取得addCalcPoint
        /// </summary>
        /// <param name="obj">CalcPointInputTypeResultを入力すること</param>
        public override void AddCalcPoint(CalcPointInputTypeResult obj)
        {
        }

        /// <summary>
        /// 画面タイトル表示コード
        /// </summary>
        public override string ExplanationResKey
        {
            get { return ""; }
        }

        /// <summary>
        /// 計算条件ツリーノードの編集(再計算用)
        /// </summary>
        /// <param name="uRootNode">編集対象ツリーノード</param>
        protected override void RecalcCondTreeNode(TreeNode uRootNode)
        {
        }

        /// <summary>
        ///  再計算パネル表示条件
        /// </summary>
        internal override bool IsRecalcManualInputAvailable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// ヘルプ画面起動用IDの上位7桁
        /// </summary>
        public override System.Int32 HelpMapId
        {
            get
            {
                // The help ID is a fixed constant used to open this process's help page.
                return 1611060100;
            }
        }
        #endregion IProcessElement メンバ

        /// <summary>
        /// Adds the progress handler, then creates and starts the dialog with a 0 to 100 range and
        /// a stop button wired to the comparison's stop flag.
        /// </summary>
        private void StartProgressDialog()
        {
            // Pending window messages are processed before the modal-style progress dialog starts.
            System.Windows.Forms.Application.DoEvents();

            // The progress controller is shared through DesignedDataComparison. This handler must
            // be removed again, or later comparisons would keep calling into this instance.
            DesignedDataComparison.ProgressController().OnProgressPerform += this.UpdateProgressDialog;

            // A maximum of 100 means ProgressValue is expected to run from 0 to 100.
            moProgressDialog = this.MakeProgressDialog("Res_InExecution", "Res_ExecuteCollation", 100);

            moProgressDialog.StopButtonPressedEventHandler += this.StopProgressDialog;
            moProgressDialog.Start();
        }

        /// <summary>
        /// This is also called from finally when Execute fails before StartProgressDialog ran.
        /// Removing a handler that was never added does nothing, and the null check covers the
        /// missing dialog.
        /// </summary>
        private void StopProgressDialog()
        {
            DesignedDataComparison.ProgressController().OnProgressPerform -= this.UpdateProgressDialog;
            // The progress handler is removed before this null check, so it is detached even when
            // no dialog exists.
            if (moProgressDialog == null) return;

            moProgressDialog.StopButtonPressedEventHandler -= this.StopProgressDialog;
            moProgressDialog.Stop();

            // The field is cleared after Dispose so a repeated call returns early at the null
            // check.
            moProgressDialog.Dispose();
            moProgressDialog = null;
        }

        /// <summary>
        /// プログレスバー生成
        /// </summary>
        /// <param name="sTitleResKey">タイトルResKey</param>
        /// <param name="sStatusResKey">ステータスResKey</param>
        /// <param name="iProgressMax">最大値</param>
        /// <returns></returns>
        private ProgressDialogManager MakeProgressDialog(string sTitleResKey, string sStatusResKey, int iProgressMax)
        {
            // The title and status arguments are resource keys that are passed through unchanged.
            ProgressDialogManager moOutputProgressDialog = new ProgressDialogManager(sTitleResKey, sStatusResKey, true, 0);
            // The bar uses block style with minimum 0, maximum iProgressMax and step 1.
            moOutputProgressDialog.ChageProgressBarStyle(System.Windows.Forms.ProgressBarStyle.Blocks, 0, iProgressMax, 1);
            moOutputProgressDialog.SetStopButtonLabel(E_StopButtonType.stop);
            // With this flag set, the dialog shows guidance when the stop event happens.
            moOutputProgressDialog.IsShowGuidanceWhenStopEventHappen = true;
            moOutputProgressDialog.SetDialogTopMost(true);
            return moOutputProgressDialog;
        }

        /// <summary>
        /// This relies on moProgressDialog being assigned, because it forwards each progress value
        /// straight to the bar.
        /// </summary>
        private void UpdateProgressDialog(object sender, ProgressDialogEventArgs oArgs)
        {
            moProgressDialog.ProgressBarSetValue(oArgs.ProgressValue);
        }

        /// <summary>
        /// The stop button only sets the controller's stop flag. The evaluation still running is
        /// left to act on that flag.
        /// </summary>
        private void StopProgressDialog(object sender, EventArgs oArgs)
        {
            DesignedDataComparison.ProgressController().IsStop = true;
        }
    }
}
