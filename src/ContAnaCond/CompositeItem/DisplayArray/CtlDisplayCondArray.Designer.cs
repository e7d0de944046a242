namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray
{
    partial class CtlDisplayCondArray
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlpDisplayCondTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblDisplayName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblDisplayCheck = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.ctlCalcPoint = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayCondStyle.CtlDisplayCond();
            this.ctlGeometricFigure = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayCondStyle.CtlDisplayCond();
            this.ctlGeometricElementPoint = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayCondStyle.CtlDisplayCond();
            this.ctlLeader = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayCondStyle.CtlDisplayCond();
            this.ctlElementLabel = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayCondStyle.CtlDisplayCond();
            this.tlpDisplayCondTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpDisplayCondTitle
            // 
            this.tlpDisplayCondTitle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpDisplayCondTitle.ColumnCount = 2;
            this.tlpDisplayCondTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpDisplayCondTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpDisplayCondTitle.Controls.Add(this.lblDisplayName, 0, 0);
            this.tlpDisplayCondTitle.Controls.Add(this.lblDisplayCheck, 1, 0);
            this.tlpDisplayCondTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpDisplayCondTitle.Location = new System.Drawing.Point(0, 0);
            this.tlpDisplayCondTitle.Name = "tlpDisplayCondTitle";
            this.tlpDisplayCondTitle.RowCount = 1;
            this.tlpDisplayCondTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDisplayCondTitle.Size = new System.Drawing.Size(254, 26);
            this.tlpDisplayCondTitle.TabIndex = 0;
            // 
            // lblDisplayName
            // 
            this.lblDisplayName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDisplayName.Location = new System.Drawing.Point(4, 1);
            this.lblDisplayName.Name = "lblDisplayName";
            this.lblDisplayName.ResKey = "Res_DisplayItem";
            this.lblDisplayName.Size = new System.Drawing.Size(144, 24);
            this.lblDisplayName.TabIndex = 0;
            this.lblDisplayName.Text = "表示項目";
            this.lblDisplayName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDisplayCheck
            // 
            this.lblDisplayCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDisplayCheck.Location = new System.Drawing.Point(155, 1);
            this.lblDisplayCheck.Name = "lblDisplayCheck";
            this.lblDisplayCheck.ResKey = "Res_Display";
            this.lblDisplayCheck.Size = new System.Drawing.Size(95, 24);
            this.lblDisplayCheck.TabIndex = 1;
            this.lblDisplayCheck.Text = "表示";
            this.lblDisplayCheck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlCalcPoint
            // 
            this.ctlCalcPoint.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlCalcPoint.LabelResKey = "Res_CalculationPoint";
            this.ctlCalcPoint.Location = new System.Drawing.Point(0, 130);
            this.ctlCalcPoint.Name = "ctlCalcPoint";
            this.ctlCalcPoint.Size = new System.Drawing.Size(254, 26);
            this.ctlCalcPoint.TabIndex = 5;
            // 
            // ctlGeometricFigure
            // 
            this.ctlGeometricFigure.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlGeometricFigure.LabelResKey = "Res_GeometricFigure";
            this.ctlGeometricFigure.Location = new System.Drawing.Point(0, 104);
            this.ctlGeometricFigure.Name = "ctlGeometricFigure";
            this.ctlGeometricFigure.Size = new System.Drawing.Size(254, 26);
            this.ctlGeometricFigure.TabIndex = 4;
            // 
            // ctlGeometricElementPoint
            // 
            this.ctlGeometricElementPoint.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlGeometricElementPoint.LabelResKey = "Res_GeometricElementPoint";
            this.ctlGeometricElementPoint.Location = new System.Drawing.Point(0, 78);
            this.ctlGeometricElementPoint.Name = "ctlGeometricElementPoint";
            this.ctlGeometricElementPoint.Size = new System.Drawing.Size(254, 26);
            this.ctlGeometricElementPoint.TabIndex = 3;
            // 
            // ctlLeader
            // 
            this.ctlLeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlLeader.LabelResKey = "Res_Leader";
            this.ctlLeader.Location = new System.Drawing.Point(0, 52);
            this.ctlLeader.Name = "ctlLeader";
            this.ctlLeader.Size = new System.Drawing.Size(254, 26);
            this.ctlLeader.TabIndex = 2;
            // 
            // ctlElementLabel
            // 
            this.ctlElementLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlElementLabel.LabelResKey = "Res_ElementLabel";
            this.ctlElementLabel.Location = new System.Drawing.Point(0, 26);
            this.ctlElementLabel.Name = "ctlElementLabel";
            this.ctlElementLabel.Size = new System.Drawing.Size(254, 26);
            this.ctlElementLabel.TabIndex = 1;
            this.ctlElementLabel.CheckedChangedEvent += new System.EventHandler<System.EventArgs>(this.ctlElementLabel_CheckedChangedEvent);
            // 
            // CtlDisplayCondArray
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlCalcPoint);
            this.Controls.Add(this.ctlGeometricFigure);
            this.Controls.Add(this.ctlGeometricElementPoint);
            this.Controls.Add(this.ctlLeader);
            this.Controls.Add(this.ctlElementLabel);
            this.Controls.Add(this.tlpDisplayCondTitle);
            this.Name = "CtlDisplayCondArray";
            this.Size = new System.Drawing.Size(254, 158);
            this.tlpDisplayCondTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpDisplayCondTitle;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayCondStyle.CtlDisplayCond ctlElementLabel;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayCondStyle.CtlDisplayCond ctlLeader;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayCondStyle.CtlDisplayCond ctlGeometricElementPoint;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayCondStyle.CtlDisplayCond ctlGeometricFigure;
        private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayCondStyle.CtlDisplayCond ctlCalcPoint;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblDisplayName;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblDisplayCheck;
    }
}
