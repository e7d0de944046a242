/*
 * Dialog that edits automatic coordinate-system settings on a private clone of the form data's
 * AutoCoordSysInfo. The caller's settings object changes only when it calls GetData. InitData must
 * run first: it keeps the form data, makes the clone, hands that one clone to both the basis-data
 * control and the condition-setting control, and listens to both for changes. On OK, ApplyData
 * decides whether a recalculation is wanted, may run the calculation at once, and records the
 * answer that GetData later returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.AutoCoordSysControl.ItemComposite;
using ContAnaData = Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;

namespace Brasanor.Selrazo.Tims.ContAna.AutoCoordSysControl
{
    /// <summary>
    /// 座標系自動設定条件。
    /// </summary>
    internal class FrmAutoCoordSysCond : FormCondSetButtonBase
    {
        #region メンバ変数
        /// <summary>測定形状。</summary>
        private FormDataContAna moFormData = null;
        /// <summary>自動座標系設定データ。</summary>
        private ContAnaData.AutoCoordSysInfo moAutoCoordSysInfo = null;

        /// <summary>ロガー。</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>計算条件を変更かどうか。</summary>
        private bool mtChangedCondition = false;
        /// <summary>再計算するかどうか。</summary>
        private bool mtRecalculation = false;
        #endregion

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        internal FrmAutoCoordSysCond()
            : base()
        {
            // Creates the two child controls and sets the dialog layout; neither control has any
            // data until InitData runs.
            InitializeComponent();
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="oFormData">形状データ。</param>
        internal void InitData(FormDataContAna oFormData)
        {
            moFormData = oFormData;
            // The clone is the object both child controls edit and the one GetData copies from;
            // this class never writes oFormData.AutoCoordSysInfo itself.
            moAutoCoordSysInfo = oFormData.AutoCoordSysInfo.Clone();

            // Both controls get the same clone, so what one control writes is what the other
            // reads.
            ctlBasisData.InitData(oFormData, moAutoCoordSysInfo);
            ctlBasisData.OnChangeBasisData += ChangeBasisData;
            ctlConditionSetting.InitData(moFormData, moAutoCoordSysInfo);
            ctlConditionSetting.OnChangeConditionSetting += ChangeConditionSetting;
        }

        /// <summary>
        /// 計算条件を取得します。
        /// </summary>
        /// <param name="oSetAutoCoordSysInfo">自動座標系設定データ。</param>
        /// <returns>再計算するかどうか</returns>
        internal bool GetData(ContAnaData.AutoCoordSysInfo oSetAutoCoordSysInfo)
        {
            // Copies the edited clone into the caller's object; the meaning of the true flag lies
            // in AutoCoordSysInfo.Copy.
            oSetAutoCoordSysInfo.Copy(moAutoCoordSysInfo, true);

            // Only ApplyData sets this, so call GetData after OK; it is false unless the user
            // agreed to recalculate.
            return mtRecalculation;
        }

        /// <summary>
        /// 基準データを変更した場合のイベント。
        /// </summary>
        /// <param name="sender">イベント発生部。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void ChangeBasisData(object sender, EventArgs e)
        {
            mtChangedCondition = true;
            // The condition control is reloaded from the shared clone so it reflects the new basis
            // data; the flag makes the next OK ask about recalculation.
            ctlConditionSetting.InitData(moFormData, moAutoCoordSysInfo);
        }

        /// <summary>
        /// 計算条件を変更した場合のイベント。
        /// </summary>
        /// <param name="sender">イベント発生部。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void ChangeConditionSetting(object sender, EventArgs e)
        {
            // Any edit in the condition control counts as a change, whatever its value.
            mtChangedCondition = true;
        }
        #region オーバーライド
        /// <summary>
        /// OK押下時のデータ処理、チェック。
        /// </summary>
        protected override void ApplyData()
        {
            moTimsLog.Debug("Apply AutoCoordSysInfo");
            //モデルレスダイアログを破棄できるか確認。
            ctlConditionSetting.Destruction();

            // Reset on every OK so an earlier answer is never carried over; each early return
            // below leaves it false.
            mtRecalculation = false;

            // Without 2D measured points there is nothing to recalculate, so ApplyData returns
            // with mtRecalculation false.
            if (moFormData.MeasureData.Point2d == null)
            {
                return;
            }

            // The recalculation question is asked only if a child control reported a change since
            // InitData.
            if (!mtChangedCondition)
            {
                return;
            }

            // This answer alone decides mtRecalculation; the calculation below also needs
            // IsExecute to be true.
            if (TimsMessageBox.ShowYesNoDialog(ResKey, "Q0122601"))
            {
                mtRecalculation = true;

                // With IsExecute false the recalculation is still reported to the caller, but no
                // calculation runs here.
                if (!moAutoCoordSysInfo.IsExecute)
                {
                    return;
                }
                CalcAutoCoordSysSetting calc = new CalcAutoCoordSysSetting(moFormData, moAutoCoordSysInfo);
                try
                {
                    calc.Execute();
                    mtRecalculation = true;
                }
                catch (TimsErrorException ex)
                {
                    // Only E0122602 is handled here; any other TimsErrorException is rethrown
                    // unchanged.
                    if (ex.ErrorId.Equals("E0122602"))
                    {
                        // The error's additional message is shown with the question. Answering No
                        // swallows the error, and ApplyData ends normally with mtRecalculation
                        // still true.
                        if (TimsMessageBox.ShowYesNoDialog(ResKey, "Q0122603", ex.AdditionalMessage))
                        {
                            // Opens the best-fit settings through the condition control, then ends
                            // the apply with CancelApplyDataException instead of returning
                            // normally.
                            ctlConditionSetting.BestFitSetting();
                            throw new CancelApplyDataException();
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// キャンセル押下時のデータ破棄。
        /// </summary>
        protected override void CancelData()
        {
            //モデルレスダイアログを破棄できるか確認。
            ctlConditionSetting.Destruction();
        }

        /// <summary>
        /// 定数コンポーネント設定。
        /// </summary>
        protected override void DisplayConst()
        {
            //Nothing.
        }

        /// <summary>
        /// データ値コンポーネント設定。
        /// </summary>
        protected override void DisplayValue()
        {
            // Only the condition control is refreshed from data; the basis-data control is not
            // refreshed here.
            ctlConditionSetting.DisplayValue();
        }
        #endregion

        #region デザイナ
        /// <summary>必要なデザイナ変数。</summary>
        private IContainer components = null;
        /// <summary>基準データ。</summary>
        private CtlBasisData ctlBasisData;
        /// <summary>条件設定。</summary>
        private CtlConditionSetting ctlConditionSetting;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so in practice only the base disposal
            // does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlBasisData = new CtlBasisData();
            this.ctlConditionSetting = new CtlConditionSetting();
            this.SuspendLayout();
            // 
            // ctlBasisData
            // 
            this.ctlBasisData.Location = new Point(12, 12);
            this.ctlBasisData.Name = "ctlBasisData";
            this.ctlBasisData.Size = new Size(256, 230);
            this.ctlBasisData.TabIndex = 0;
            // 
            // ctlConditionSetting
            // 
            this.ctlConditionSetting.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ctlConditionSetting.Location = new Point(280, 12);
            this.ctlConditionSetting.Name = "ctlConditionSetting";
            this.ctlConditionSetting.Size = new Size(480, 385);
            this.ctlConditionSetting.TabIndex = 1;
            // 
            // FrmAutoCoordSysCond
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButtonVisible = true;
            this.ClientSize = new Size(774, 448);
            this.Controls.Add(this.ctlConditionSetting);
            this.Controls.Add(this.ctlBasisData);
            this.HelpButtonVisible = true;
            this.MapId = 1416020000;
            this.Name = "FrmAutoCoordSysCond";
            this.OkButtonVisible = true;
            this.ResKey = "Res_AutoCoordSysCond";
            this.Text = "座標系自動設定";
            this.Controls.SetChildIndex(this.ctlBasisData, 0);
            this.Controls.SetChildIndex(this.ctlConditionSetting, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
