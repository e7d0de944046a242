/*
 * Hosts one dual-surface condition control and forwards setup to it. InitData binds the condition
 * and measurement data first. It then shows or hides the calculation-scope part according to the
 * condition's UseCalcScope flag, and the arc part according to the caller's flag.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransferDual
{
    internal class CalcDualSurfDataCondPanel : SysCond.MultiLanguage.Component.CondForm.CondPanelBase
    {
        private System.ComponentModel.IContainer components;
        private CtlDualSurfDataCond ctlDualSurfDataCond1;

        public CalcDualSurfDataCondPanel()
        {
            InitializeComponent();
        }

        internal void InitData(DualSurfDataCond obj, Document.Elements.IChildFormData oSurfMeasData, bool tArcVisible)
        {
            ctlDualSurfDataCond1.InitData(obj, oSurfMeasData);
            ctlDualSurfDataCond1.SetCalcScopeVisible(obj.UseCalcScope);
            ctlDualSurfDataCond1.SetArcVisible(tArcVisible);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The control starts at (3,3) and covers most of the 278 by 276 panel.
        /// </summary>
        private void InitializeComponent()
        {
            ctlDualSurfDataCond1 = new CtlDualSurfDataCond();
            SuspendLayout();
            // 
            // ctlDualSurfDataCond1
            // 
            ctlDualSurfDataCond1.Location = new System.Drawing.Point(3, 3);
            ctlDualSurfDataCond1.Name = "ctlDualSurfDataCond1";
            ctlDualSurfDataCond1.Size = new System.Drawing.Size(254, 232);
            ctlDualSurfDataCond1.TabIndex = 0;
            // 
            // CalcDualSurfDataCondPanel
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(ctlDualSurfDataCond1);
            Name = "CalcDualSurfDataCondPanel";
            Size = new System.Drawing.Size(278, 276);
            ResumeLayout(false);
        }
    }
}
