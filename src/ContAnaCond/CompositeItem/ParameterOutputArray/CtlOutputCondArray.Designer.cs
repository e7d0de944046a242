namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterOutputArray
{
    partial class CtlOutputCondArray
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
            this.tlpOutputCondTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblSymbol = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblParameterName = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblDisplayFlag = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblCollationType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblDimensionLineType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblDimensionLine = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.pnlOutputCondArray = new System.Windows.Forms.Panel();
            this.tlpOutputCondTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpOutputCondTitle
            // 
            this.tlpOutputCondTitle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpOutputCondTitle.ColumnCount = 6;
            this.tlpOutputCondTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.04762F));
            this.tlpOutputCondTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.04762F));
            this.tlpOutputCondTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.523809F));
            this.tlpOutputCondTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.04762F));
            this.tlpOutputCondTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tlpOutputCondTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.04762F));
            this.tlpOutputCondTitle.Controls.Add(this.lblSymbol, 0, 0);
            this.tlpOutputCondTitle.Controls.Add(this.lblParameterName, 1, 0);
            this.tlpOutputCondTitle.Controls.Add(this.lblDisplayFlag, 2, 0);
            this.tlpOutputCondTitle.Controls.Add(this.lblCollationType, 3, 0);
            this.tlpOutputCondTitle.Controls.Add(this.lblDimensionLineType, 4, 0);
            this.tlpOutputCondTitle.Controls.Add(this.lblDimensionLine, 5, 0);
            this.tlpOutputCondTitle.Location = new System.Drawing.Point(0, 0);
            this.tlpOutputCondTitle.Name = "tlpOutputCondTitle";
            this.tlpOutputCondTitle.RowCount = 1;
            this.tlpOutputCondTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOutputCondTitle.Size = new System.Drawing.Size(768, 28);
            this.tlpOutputCondTitle.TabIndex = 0;
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSymbol.Location = new System.Drawing.Point(4, 1);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.ResKey = "Res_Symbol";
            this.lblSymbol.Size = new System.Drawing.Size(138, 26);
            this.lblSymbol.TabIndex = 0;
            this.lblSymbol.Text = "シンボル";
            this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblParameterName
            // 
            this.lblParameterName.AutoSize = true;
            this.lblParameterName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParameterName.Location = new System.Drawing.Point(149, 1);
            this.lblParameterName.Name = "lblParameterName";
            this.lblParameterName.ResKey = "Res_ParameterName";
            this.lblParameterName.Size = new System.Drawing.Size(138, 26);
            this.lblParameterName.TabIndex = 1;
            this.lblParameterName.Text = "パラメータ名";
            this.lblParameterName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDisplayFlag
            // 
            this.lblDisplayFlag.AutoSize = true;
            this.lblDisplayFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDisplayFlag.Location = new System.Drawing.Point(294, 1);
            this.lblDisplayFlag.Name = "lblDisplayFlag";
            this.lblDisplayFlag.ResKey = "Res_Display";
            this.lblDisplayFlag.Size = new System.Drawing.Size(66, 26);
            this.lblDisplayFlag.TabIndex = 2;
            this.lblDisplayFlag.Text = "表示";
            this.lblDisplayFlag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCollationType
            // 
            this.lblCollationType.AutoSize = true;
            this.lblCollationType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCollationType.Location = new System.Drawing.Point(367, 1);
            this.lblCollationType.Name = "lblCollationType";
            this.lblCollationType.ResKey = "Res_CollationMode";
            this.lblCollationType.Size = new System.Drawing.Size(138, 26);
            this.lblCollationType.TabIndex = 3;
            this.lblCollationType.Text = "照合モード";
            this.lblCollationType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDimensionLineType
            // 
            this.lblDimensionLineType.AutoSize = true;
            this.lblDimensionLineType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDimensionLineType.Location = new System.Drawing.Point(512, 1);
            this.lblDimensionLineType.Name = "lblDimensionLineType";
            this.lblDimensionLineType.ResKey = "Res_DimensionLineDisplay";
            this.lblDimensionLineType.Size = new System.Drawing.Size(102, 26);
            this.lblDimensionLineType.TabIndex = 4;
            this.lblDimensionLineType.Text = "寸法線表示";
            this.lblDimensionLineType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDimensionLine
            // 
            this.lblDimensionLine.AutoSize = true;
            this.lblDimensionLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDimensionLine.Location = new System.Drawing.Point(621, 1);
            this.lblDimensionLine.Name = "lblDimensionLine";
            this.lblDimensionLine.ResKey = "Res_DimensionLineDisplayMode";
            this.lblDimensionLine.Size = new System.Drawing.Size(143, 26);
            this.lblDimensionLine.TabIndex = 5;
            this.lblDimensionLine.Text = "寸法線表示モード";
            this.lblDimensionLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlOutputCondArray
            // 
            this.pnlOutputCondArray.AutoScroll = true;
            this.pnlOutputCondArray.Location = new System.Drawing.Point(0, 28);
            this.pnlOutputCondArray.Name = "pnlOutputCondArray";
            this.pnlOutputCondArray.Size = new System.Drawing.Size(788, 392);
            this.pnlOutputCondArray.TabIndex = 1;
            // 
            // CtlOutputCondArray
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.pnlOutputCondArray);
            this.Controls.Add(this.tlpOutputCondTitle);
            this.Name = "CtlOutputCondArray";
            this.Size = new System.Drawing.Size(791, 423);
            this.tlpOutputCondTitle.ResumeLayout(false);
            this.tlpOutputCondTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpOutputCondTitle;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblSymbol;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblParameterName;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblDisplayFlag;
        private System.Windows.Forms.Panel pnlOutputCondArray;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblDimensionLineType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblCollationType;
        private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel lblDimensionLine;
    }
}
