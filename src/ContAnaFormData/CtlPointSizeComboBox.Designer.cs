using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData
{
partial class CtlPointSizeComboBox
{
/// <summary> 
/// Required designer variable.
/// </summary>
private System.ComponentModel.IContainer components = null;

/// <summary> 
/// Clean up any resources being used.
/// </summary>
/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
protected override void Dispose(bool disposing)
{
if (disposing && (components != null))
{
components.Dispose();
}
base.Dispose(disposing);
}
#region Component Designer generated code
/// <summary> 
/// Required method for Designer support - do not modify 
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
this.cboPointSize = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleComboBox();
this.SuspendLayout();
//
// cboPointSize
//
this.cboPointSize.CalculatorResKey = "Res_PointSize";
this.cboPointSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cboPointSize.FormattingEnabled = true;
this.cboPointSize.Location = new System.Drawing.Point(0, 0);
this.cboPointSize.Name = "cboPointSize";
this.cboPointSize.Size = new System.Drawing.Size(124, 20);
this.cboPointSize.TabIndex = 0;
//
// CtlPointSizeComboBox
//
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
this.Controls.Add(this.cboPointSize);
this.Name = "CtlPointSizeComboBox";
this.Size = new System.Drawing.Size(124, 20);
this.ResumeLayout(false);

}

#endregion

private MLangInputDoubleComboBox cboPointSize;
}
}
