/*
 * Polar counterpart of the smoothing panel. InitData passes the smoothing type's check type to a
 * radio-button control and the polar cut-level pitch condition to its own control. This class
 * derives from UserControl and subscribes to no child events, so edits made in its children raise
 * nothing here. The constructor builds both children, so InitData is usable right after
 * construction.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Smoothing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CutLevelPitchPolar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.SmoothingType;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.SmoothingPolar
{
    public class CtlSmoothingPolarCond : UserControl {

        private IContainer components;
        private CtlSmoothingTypeRadioButton ctlSmoothingTypeRadioButton;
        private CtlCutLevelPitchPolarCond ctlCutLevelPitchPolarCond;

        public CtlSmoothingPolarCond() {
            InitializeComponent();

            return;
        }

        /// <summary>
        /// Neither obj nor obj.SmoothingTypeCond may be null, because both are dereferenced
        /// unchecked.
        /// </summary>
        public void InitData(SmoothingPolarCond obj) {
            ctlSmoothingTypeRadioButton.InitData(obj.SmoothingTypeCond.CheckType);
            ctlCutLevelPitchPolarCond.InitData(obj.CutLevelPitchPolarCond);

            return;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the cut-level control under the radio buttons, from y 73 down to 161.
        /// </summary>
        private void InitializeComponent() {
            ctlCutLevelPitchPolarCond = new CtlCutLevelPitchPolarCond();
            ctlSmoothingTypeRadioButton = new CtlSmoothingTypeRadioButton();
            SuspendLayout();

            ctlCutLevelPitchPolarCond.Location = new Point(3, 73);
            ctlCutLevelPitchPolarCond.Name = "ctlCutLevelPitchPolarCond";
            ctlCutLevelPitchPolarCond.Size = new Size(162, 88);
            ctlCutLevelPitchPolarCond.TabIndex = 1;

            ctlSmoothingTypeRadioButton.Location = new Point(3, 3);
            ctlSmoothingTypeRadioButton.Name = "ctlSmoothingTypeRadioButton";
            ctlSmoothingTypeRadioButton.Size = new Size(162, 64);
            ctlSmoothingTypeRadioButton.TabIndex = 0;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(ctlCutLevelPitchPolarCond);
            Controls.Add(ctlSmoothingTypeRadioButton);
            Name = "CtlSmoothingPolarCond";
            Size = new Size(176, 259);
            ResumeLayout(false);
        }
    }
}
