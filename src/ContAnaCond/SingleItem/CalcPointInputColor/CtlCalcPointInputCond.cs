/*
 * Group box holding two color inputs for calculation points. InitData binds the input-point color
 * check value and the active-point color check value to their MLangInputColor controls. The group
 * box and both labels carry a ResKey alongside their default Text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcPointInputColor
{
    public class CtlCalcPointInputCond : UserControl {

        private IContainer components;
        private MLangGroupBox grbElementCommon;
        private MLangLabel lblSelectionCandidateColor;
        private MLangLabel lblCollationNgColor;
        private MLangInputColor txtActiveColor;
        private MLangInputColor txtInputColor;

        public CtlCalcPointInputCond() {
            InitializeComponent();

            return;
        }

        public void InitData(CalcPointInputColorCond obj) {
            txtInputColor.InitData(obj.CheckInputColor);
            txtActiveColor.InitData(obj.CheckActiveColor);

            return;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Pair labels by position and key, not by field name: lblCollationNgColor (key
        /// Res_InputPointColor, y 21) sits beside txtInputColor (y 18), and
        /// lblSelectionCandidateColor sits beside txtActiveColor.
        /// </summary>
        private void InitializeComponent() {
            grbElementCommon = new MLangGroupBox();
            lblSelectionCandidateColor = new MLangLabel();
            lblCollationNgColor = new MLangLabel();
            txtActiveColor = new MLangInputColor();
            txtInputColor = new MLangInputColor();
            grbElementCommon.SuspendLayout();
            SuspendLayout();

            grbElementCommon.Controls.Add(lblSelectionCandidateColor);
            grbElementCommon.Controls.Add(lblCollationNgColor);
            grbElementCommon.Controls.Add(txtActiveColor);
            grbElementCommon.Controls.Add(txtInputColor);
            grbElementCommon.Dock = DockStyle.Fill;
            grbElementCommon.Location = new Point(0, 0);
            grbElementCommon.Name = "grbElementCommon";
            grbElementCommon.ResKey = "Res_CalcPointInputColor";
            grbElementCommon.Size = new Size(244, 71);
            grbElementCommon.TabIndex = 0;
            grbElementCommon.TabStop = false;
            grbElementCommon.Text = "計算点入力設定";

            lblSelectionCandidateColor.AutoSize = true;
            lblSelectionCandidateColor.Location = new Point(42, 46);
            lblSelectionCandidateColor.Name = "lblSelectionCandidateColor";
            lblSelectionCandidateColor.ResKey = "Res_ActivePointColor";
            lblSelectionCandidateColor.Size = new Size(65, 12);
            lblSelectionCandidateColor.TabIndex = 2;
            lblSelectionCandidateColor.Text = "最後入力点";

            lblCollationNgColor.AutoSize = true;
            lblCollationNgColor.Location = new Point(42, 21);
            lblCollationNgColor.Name = "lblCollationNgColor";
            lblCollationNgColor.ResKey = "Res_InputPointColor";
            lblCollationNgColor.Size = new Size(41, 12);
            lblCollationNgColor.TabIndex = 0;
            lblCollationNgColor.Text = "入力点";

            txtActiveColor.BackColor = SystemColors.ActiveCaptionText;
            txtActiveColor.Location = new Point(6, 43);
            txtActiveColor.Name = "txtActiveColor";
            txtActiveColor.Size = new Size(30, 19);
            txtActiveColor.TabIndex = 3;
            txtActiveColor.TabStop = false;
            txtActiveColor.UseVisualStyleBackColor = false;

            txtInputColor.BackColor = SystemColors.ActiveCaptionText;
            txtInputColor.Location = new Point(6, 18);
            txtInputColor.Name = "txtInputColor";
            txtInputColor.Size = new Size(30, 19);
            txtInputColor.TabIndex = 1;
            txtInputColor.TabStop = false;
            txtInputColor.UseVisualStyleBackColor = false;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(grbElementCommon);
            Name = "CtlCalcPointInputCond";
            Size = new Size(244, 71);
            grbElementCommon.ResumeLayout(false);
            grbElementCommon.PerformLayout();
            ResumeLayout(false);
        }
    }
}
