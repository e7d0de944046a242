/*
 * A WinForms panel for best-fit adjustment. A checkbox turns it on or off, a combo box and a
 * number box set the calculation range, and a button opens a dialog for the detailed fit
 * conditions. InitData stores an AutoCoordSysInfo and binds the inputs to its best-fit settings.
 * DisplayValue then sets which inputs are enabled and refreshes the range box. Each input change,
 * and each confirmed dialog, raises OnChangeBestFitSetting to subscribers with this panel as
 * sender. The dialog edits a clone, so the stored conditions change only when the user presses OK.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.BestFit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ContAnaData = Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;

namespace Brasanor.Selrazo.Tims.ContAna.AutoCoordSysControl.ItemComposite
{
    /// <summary>
    /// ベストフィットの調整画面を表すユーザーコントロール
    /// </summary>
    internal class CtlBestFitPanel : UserControl
    {
        /// <summary>
        /// Settings object stored by InitData. The condition button reads BestFitCondition from it,
        /// so InitData must run before that button is clicked.
        /// </summary>
        private ContAnaFormData.ContAnaData.AutoCoordSysInfo moAutoCoordSysInfo = null;

        /// <summary>
        /// ベストフィット調整オプション変更時イベント
        /// </summary>
        internal event System.EventHandler OnChangeBestFitSetting;

        private IContainer components = null;
        private MLangGroupBox grpBestFit;
        private MLangEnumComboBox cboCalcRangeType;
        private MLangInputDouble txtCalcRange;
        private MLangButton btnBestFitCondition;
        private MLangInputBool chkBestFitAdjust;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlBestFitPanel()
        {
            InitializeComponent();
        }

        #region 初期化

        /// <summary>
        /// データ読み込み
        /// </summary>
        internal void InitData(ContAnaData.AutoCoordSysInfo oAutoCoordSysinfo)
        {
            //設定取得
            this.moAutoCoordSysInfo = oAutoCoordSysinfo;

            //ベストフィット調整有効
            chkBestFitAdjust.InitData(this.moAutoCoordSysInfo.CheckBestFitExecute);
            //計算範囲方式
            cboCalcRangeType.InitData(this.moAutoCoordSysInfo.CheckBestFitCalcRangeType);
            //計算範囲
            txtCalcRange.InitData(this.moAutoCoordSysInfo.CheckBestFitCalcRange);
        }

        #endregion

        #region データ表示

        /// <summary>
        /// データ画面表示
        /// </summary>
        internal void DisplayValue()
        {
            //有効性
            SetEnabled();

            //計算範囲
            txtCalcRange.DisplayValue();
        }

        /// <summary>
        /// 有効無効設定
        /// </summary>
        private void SetEnabled()
        {
            //ベストフィットオプション項目の有効性
            if (chkBestFitAdjust.Checked)
            {
                // With best-fit on, the range type is editable, and the range box also depends on
                // the selected range type.
                this.cboCalcRangeType.Enabled = true;
                //計算範囲方式が先頭項目以外の場合のみ計算範囲を入力可
                if (cboCalcRangeType.SelectedIndex == 0)
                {
                    // Example: with the checkbox on and index 0 selected, the range box is
                    // disabled; index 1 or higher enables it.
                    this.txtCalcRange.Enabled = false;
                }
                else
                {
                    this.txtCalcRange.Enabled = true;
                }
                //条件設定ボタンを有効にする
                this.btnBestFitCondition.Enabled = true;
            }
            else
            {
                // With best-fit off, the range inputs and the condition button are all disabled,
                // so the dialog cannot be opened.
                this.cboCalcRangeType.Enabled = false;
                this.txtCalcRange.Enabled = false;
                this.btnBestFitCondition.Enabled = false;
            }
        }

        #endregion

        #region [ベストフィットオプション]

        /// <summary>
        /// ベストフィット調整有効チェックボックス変更
        /// </summary>
        private void chkBestFitAdjust_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled states are updated before the parent is notified, so a subscriber already
            // sees the new states.
            SetEnabled();
            //親コントロールに通知
            if (this.OnChangeBestFitSetting != null)
            {
                this.OnChangeBestFitSetting(this, e);
            }
        }

        /// <summary>
        /// 計算範囲変更
        /// </summary>
        private void cboCalcRangeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recomputed because the range type decides whether the range box can be edited.
            SetEnabled();
            //親コントロールに通知
            if (this.OnChangeBestFitSetting != null)
            {
                this.OnChangeBestFitSetting(this, e);
            }
        }

        /// <summary>
        /// 計算範囲変更
        /// </summary>
        private void txtCalcRange_TextChanged(object sender, EventArgs e)
        {
            //親コントロールに通知
            if (this.OnChangeBestFitSetting != null)
            {
                // Raised on each TextChanged, so subscribers may see a value that is still being
                // typed.
                this.OnChangeBestFitSetting(this, e);
            }
        }
        #endregion

        #region [条件設定]

        /// <summary>
        /// 条件設定
        /// </summary>
        private void btnBestFitCondition_Click(object sender, EventArgs e)
        {
            //確定前に呼び出し元の情報に影響を与えないようにコピーを渡す
            //条件設定の変更はOK押下後に通知する
            using (FrmBestFitSetting oFrmSetting = new FrmBestFitSetting())
            {
                // The dialog works on this clone, so Cancel or closing the dialog leaves the
                // stored conditions as they were.
                BestFitCond oBestFitCondClone = this.moAutoCoordSysInfo.BestFitCondition.Clone();
                oFrmSetting.InitData(oBestFitCondClone);
                // Only OK copies the edited clone back into the stored conditions; any other
                // result discards the edits.
                if (oFrmSetting.ShowDialog() == DialogResult.OK)
                {
                    //OK押下時のみ、値を呼び出し元にコピーする
                    this.moAutoCoordSysInfo.BestFitCondition.Copy(oBestFitCondClone);
                    //親コントロールに通知
                    if (this.OnChangeBestFitSetting != null)
                    {
                        // Raised only after the copy, so subscribers read the confirmed
                        // conditions; a cancelled dialog raises nothing.
                        this.OnChangeBestFitSetting(this, e);
                    }
                }
            }
        }
        #endregion

        #region コンポーネント デザイナ

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The group box fills the 264×96 panel, with the range type and range box on one row and
        /// the condition button below. The tab order runs checkbox, range type, range value,
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpBestFit = new MLangGroupBox();
            this.chkBestFitAdjust = new MLangInputBool();
            this.btnBestFitCondition = new MLangButton();
            this.txtCalcRange = new MLangInputDouble();
            this.cboCalcRangeType = new MLangEnumComboBox();
            this.grpBestFit.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBestFit
            // 
            this.grpBestFit.Controls.Add(this.chkBestFitAdjust);
            this.grpBestFit.Controls.Add(this.btnBestFitCondition);
            this.grpBestFit.Controls.Add(this.txtCalcRange);
            this.grpBestFit.Controls.Add(this.cboCalcRangeType);
            this.grpBestFit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBestFit.Location = new System.Drawing.Point(0, 0);
            this.grpBestFit.Name = "grpBestFit";
            this.grpBestFit.ResKey = "Res_Fitting";
            this.grpBestFit.Size = new System.Drawing.Size(264, 96);
            this.grpBestFit.TabIndex = 0;
            this.grpBestFit.TabStop = false;
            this.grpBestFit.Text = "ベストフィット";
            // 
            // chkBestFitAdjust
            // 
            this.chkBestFitAdjust.AutoSize = true;
            this.chkBestFitAdjust.Location = new System.Drawing.Point(6, 18);
            this.chkBestFitAdjust.Name = "chkBestFitAdjust";
            this.chkBestFitAdjust.ResKey = "Res_Enable";
            this.chkBestFitAdjust.Size = new System.Drawing.Size(76, 16);
            this.chkBestFitAdjust.TabIndex = 0;
            this.chkBestFitAdjust.Text = "有効にする";
            this.chkBestFitAdjust.UseVisualStyleBackColor = true;
            this.chkBestFitAdjust.CheckedChanged += new System.EventHandler(this.chkBestFitAdjust_CheckedChanged);
            // 
            // btnBestFitCondition
            // 
            this.btnBestFitCondition.Location = new System.Drawing.Point(6, 66);
            this.btnBestFitCondition.Name = "btnBestFitCondition";
            this.btnBestFitCondition.ResKey = "Res_ConditionSetting";
            this.btnBestFitCondition.Size = new System.Drawing.Size(100, 26);
            this.btnBestFitCondition.TabIndex = 3;
            this.btnBestFitCondition.Text = "条件設定";
            this.btnBestFitCondition.UseVisualStyleBackColor = true;
            this.btnBestFitCondition.Click += new System.EventHandler(this.btnBestFitCondition_Click);
            // 
            // txtCalcRange
            // 
            this.txtCalcRange.CalculatorResKey = "Res_CalcRange";
            this.txtCalcRange.CalculatorString = null;
            this.txtCalcRange.Location = new System.Drawing.Point(166, 40);
            this.txtCalcRange.Name = "txtCalcRange";
            this.txtCalcRange.Size = new System.Drawing.Size(88, 20);
            this.txtCalcRange.TabIndex = 2;
            this.txtCalcRange.TextChanged += new System.EventHandler(this.txtCalcRange_TextChanged);
            // 
            // cboCalcRangeType
            // 
            this.cboCalcRangeType.CanResizeHeight = false;
            this.cboCalcRangeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalcRangeType.FormattingEnabled = true;
            this.cboCalcRangeType.Location = new System.Drawing.Point(6, 40);
            this.cboCalcRangeType.Name = "cboCalcRangeType";
            this.cboCalcRangeType.Size = new System.Drawing.Size(154, 20);
            this.cboCalcRangeType.TabIndex = 1;
            this.cboCalcRangeType.SelectedIndexChanged += new System.EventHandler(this.cboCalcRangeType_SelectedIndexChanged);
            // 
            // CtlBestFitPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpBestFit);
            this.Name = "CtlBestFitPanel";
            this.Size = new System.Drawing.Size(264, 96);
            this.grpBestFit.ResumeLayout(false);
            this.grpBestFit.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
