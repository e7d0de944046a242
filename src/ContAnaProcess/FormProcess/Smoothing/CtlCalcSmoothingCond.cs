/*
 * Panel for editing smoothing conditions: the constructor builds one CtlElementSmoothingCond child
 * at the top-left of the panel, and InitData passes the condition straight to that child. The
 * panel keeps no condition state of its own.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Smoothing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.Smoothing
{
    /// <summary>
    /// 算出-平滑化の条件を編集します。
    /// </summary>
    public class CtlCalcSmoothingCond : CondPanelBase
    {
        private System.ComponentModel.IContainer components;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Smoothing.CtlElementSmoothingCond ctlElementSmoothingCond1;

        public CtlCalcSmoothingCond()
        {
            // The constructor creates the child control here, so InitData can only be called after
            // construction.
            InitializeComponent();
        }

        /// <summary>
        /// 条件を編集します。
        /// </summary>
        /// <param name="obj">条件編集元の条件。</param>
        public void InitData(SmoothingCond obj)
        {
            // The child does all the editing of the condition.
            ctlElementSmoothingCond1.InitData(obj);
        }

        /// <summary>
        /// リソースを破棄します。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs after the container cleanup; base disposal also disposes the controls added to
            // Controls, including the child.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 必要なメソッド。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlElementSmoothingCond1 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Smoothing.CtlElementSmoothingCond();
            this.SuspendLayout();
            // 
            // ctlElementSmoothingCond1
            // 
            this.ctlElementSmoothingCond1.Location = new System.Drawing.Point(0, 0);
            this.ctlElementSmoothingCond1.Name = "ctlElementSmoothingCond1";
            this.ctlElementSmoothingCond1.Size = new System.Drawing.Size(150, 170);
            this.ctlElementSmoothingCond1.TabIndex = 0;
            // 
            // CtlCalcSmoothingCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlElementSmoothingCond1);
            this.Name = "CtlCalcSmoothingCond";
            this.Size = new System.Drawing.Size(153, 173);
            this.ResumeLayout(false);

        }
    }
}
