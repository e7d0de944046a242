/*
 * A panel edits three basis-line adjustment settings from AutoCoordSysInfo: whether adjustment
 * runs, the calculation range type and the range value. InitData hands each value to its input
 * control, and DisplayValue sets the enable state and refreshes the range text. Any change raises
 * OnChangeBasisLineSetting so the owner can react.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;

namespace Brasanor.Selrazo.Tims.ContAna.AutoCoordSysControl.ItemComposite
{
    internal class CtlBasisLinePanel : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox grpBasisLine;
        private AutoCoordSysInfo moAutoCoordSysInfo;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox cboCalcRangeType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble txtCalcRange;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool chkBasisLineAdjust;

        public CtlBasisLinePanel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Raised by every input change handler, after SetEnabled where that applies.
        /// </summary>
        internal event System.EventHandler OnChangeBasisLineSetting;

        /// <summary>
        /// Must run before DisplayValue, since each input is given the matching value from the info
        /// object here.
        /// </summary>
        internal void InitData(AutoCoordSysInfo oAutoCoordSysInfo)
        {
            moAutoCoordSysInfo = oAutoCoordSysInfo;
            this.chkBasisLineAdjust.InitData(moAutoCoordSysInfo.CheckLineAdjustExecute);
            this.cboCalcRangeType.InitData(moAutoCoordSysInfo.CheckLineAdjustCalcRangeType);
            this.txtCalcRange.InitData(moAutoCoordSysInfo.CheckLineAdjustCalcRange);
        }

        internal void DisplayValue()
        {
            // The enable state is updated before the range text is refreshed.
            SetEnabled();
            this.txtCalcRange.DisplayValue();
        }

        /// <summary>
        /// Example: unchecked disables both the type and the range; checked with type index 0
        /// enables only the type; checked with any other index enables both.
        /// </summary>
        private void SetEnabled()
        {
            if (this.chkBasisLineAdjust.Checked == false)
            {
                this.cboCalcRangeType.Enabled = false;
                this.txtCalcRange.Enabled = false;
                return;
            }
            this.cboCalcRangeType.Enabled = true;

            if (this.cboCalcRangeType.SelectedIndex == 0)
            {
                this.txtCalcRange.Enabled = false;
                return;
            }
            this.txtCalcRange.Enabled = true;
        }

        private void chkBasisLineAdjust_CheckedChanged(object sender, System.EventArgs e)
        {
            SetEnabled();
            if (this.OnChangeBasisLineSetting != null)
            {
                this.OnChangeBasisLineSetting(this, e);
            }
        }

        private void cboCalcRangeType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetEnabled();
            if (this.OnChangeBasisLineSetting != null)
            {
                this.OnChangeBasisLineSetting(this, e);
            }
        }

        /// <summary>
        /// A text change only notifies, because the enable state depends only on the check box and
        /// the type.
        /// </summary>
        private void txtCalcRange_TextChanged(object sender, System.EventArgs e)
        {
            if (this.OnChangeBasisLineSetting != null)
            {
                this.OnChangeBasisLineSetting(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Visual Studio が生成するコード
        /// <summary>
        /// Designer layout with the check box above the type combo and range box; their change
        /// events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpBasisLine = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.chkBasisLineAdjust = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.txtCalcRange = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.cboCalcRangeType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox();
            this.grpBasisLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBasisLine
            // 
            this.grpBasisLine.Controls.Add(this.chkBasisLineAdjust);
            this.grpBasisLine.Controls.Add(this.txtCalcRange);
            this.grpBasisLine.Controls.Add(this.cboCalcRangeType);
            this.grpBasisLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBasisLine.Location = new System.Drawing.Point(0, 0);
            this.grpBasisLine.Name = "grpBasisLine";
            this.grpBasisLine.ResKey = "Res_BasisLine";
            this.grpBasisLine.Size = new System.Drawing.Size(264, 96);
            this.grpBasisLine.TabIndex = 0;
            this.grpBasisLine.TabStop = false;
            this.grpBasisLine.Text = "基準線";
            // 
            // chkBasisLineAdjust
            // 
            this.chkBasisLineAdjust.AutoSize = true;
            this.chkBasisLineAdjust.Location = new System.Drawing.Point(6, 18);
            this.chkBasisLineAdjust.Name = "chkBasisLineAdjust";
            this.chkBasisLineAdjust.ResKey = "Res_Enable";
            this.chkBasisLineAdjust.Size = new System.Drawing.Size(76, 16);
            this.chkBasisLineAdjust.TabIndex = 0;
            this.chkBasisLineAdjust.Text = "有効にする";
            this.chkBasisLineAdjust.UseVisualStyleBackColor = true;
            this.chkBasisLineAdjust.CheckedChanged += new System.EventHandler(this.chkBasisLineAdjust_CheckedChanged);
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
            // CtlBasisLinePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpBasisLine);
            this.Name = "CtlBasisLinePanel";
            this.Size = new System.Drawing.Size(264, 96);
            this.grpBasisLine.ResumeLayout(false);
            this.grpBasisLine.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
