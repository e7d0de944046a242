/*
 * Composite panel for smoothing conditions. InitData hands the smoothing type's check type to a
 * radio-button control and the cut-level pitch condition to a cut-level control. A selection
 * change in either child, or a text change in the cut-level control, runs through the private
 * handler to the parameterless OnUpdateCondition.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CutLevelPitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.SmoothingType;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Smoothing
{
    public class CtlElementSmoothingCond : CtlConditionview {

        private IContainer components;
        private CtlSmoothingTypeRadioButton ctlSmoothingType;
        private CtlCutLevelPitchCond ctlCutLevel;

        public CtlElementSmoothingCond() {
            InitializeComponent();
        }

        /// <summary>
        /// Neither obj nor obj.SmoothingTypeCond may be null, because both are dereferenced without
        /// checks.
        /// </summary>
        public void InitData(SmoothingCond obj) {

            ctlSmoothingType.InitData(obj.SmoothingTypeCond.CheckType);
            ctlCutLevel.InitData(obj.CutLevelPitchCond);
        }

        /// <summary>
        /// Both children's events, SelectedChanged and ChangeTextEvent, share this handler.
        /// </summary>
        private void OnUpdateCondition(object sender, EventArgs e) {
            OnUpdateCondition();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ctlSmoothingType = new CtlSmoothingTypeRadioButton();
            ctlCutLevel = new CtlCutLevelPitchCond();
            SuspendLayout();

            ctlSmoothingType.Location = new Point(3, 3);
            ctlSmoothingType.Name = "ctlSmoothingType";
            ctlSmoothingType.Size = new Size(143, 65);
            ctlSmoothingType.TabIndex = 0;
            ctlSmoothingType.SelectedChanged += new EventHandler(OnUpdateCondition);

            ctlCutLevel.Location = new Point(3, 71);
            ctlCutLevel.Name = "ctlCutLevel";
            ctlCutLevel.Size = new Size(143, 89);
            ctlCutLevel.TabIndex = 1;
            ctlCutLevel.TabStop = false;
            ctlCutLevel.ChangeTextEvent += new EventHandler<EventArgs>(OnUpdateCondition);

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(ctlCutLevel);
            Controls.Add(ctlSmoothingType);
            Name = "CtlElementSmoothingCond";
            Size = new Size(152, 163);
            ResumeLayout(false);
        }
    }
}
