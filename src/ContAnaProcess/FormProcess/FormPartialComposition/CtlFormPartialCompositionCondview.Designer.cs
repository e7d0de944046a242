using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CursorBand;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialCompositionPattern;
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPartialComposition
{
    partial class CtlFormPartialCompositionCondview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlFormDataNumber = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormDataNumber.CtlFormDataNumberCond();
            this.ctlCursorBandCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CursorBand.CtlCursorBandCond();
            this.ctlPatternType = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialCompositionPattern.CtlPartialCompositionPatternRadioButton();
            this.SuspendLayout();
            // 
            // ctlFormDataNumber
            // 
            this.ctlFormDataNumber.LabelResKey = "Res_CompositionTargetForm";
            this.ctlFormDataNumber.Location = new System.Drawing.Point(5, 3);
            this.ctlFormDataNumber.Name = "ctlFormDataNumber";
            this.ctlFormDataNumber.Size = new System.Drawing.Size(140, 38);
            this.ctlFormDataNumber.TabIndex = 0;
            this.ctlFormDataNumber.ChangeSelectedIndexEvent += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // ctlCursorBandCond
            // 
            this.ctlCursorBandCond.Location = new System.Drawing.Point(5, 119);
            this.ctlCursorBandCond.Name = "ctlCursorBandCond";
            this.ctlCursorBandCond.Size = new System.Drawing.Size(148, 109);
            this.ctlCursorBandCond.TabIndex = 2;
            this.ctlCursorBandCond.ChangeTextEvent += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // 
            // ctlPatternType
            // 
            this.ctlPatternType.Location = new System.Drawing.Point(5, 47);
            this.ctlPatternType.Name = "ctlPatternType";
            this.ctlPatternType.Size = new System.Drawing.Size(148, 66);
            this.ctlPatternType.TabIndex = 1;
            this.ctlPatternType.SelectedChanged += new System.EventHandler(this.OnUpdateCondition);
            // 
            // CtlFormPartialCompositionCondview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlCursorBandCond);
            this.Controls.Add(this.ctlPatternType);
            this.Controls.Add(this.ctlFormDataNumber);
            this.Name = "CtlFormPartialCompositionCondview";
            this.Size = new System.Drawing.Size(160, 236);
            this.ResumeLayout(false);

        }

        #endregion

        private CtlFormDataNumberCond ctlFormDataNumber;
        private CtlCursorBandCond ctlCursorBandCond;
        private CtlPartialCompositionPatternRadioButton ctlPatternType;
    }
}
