namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.CadConversion
{
    partial class CtlWizardPanelCadConversion
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblLineStyleWidthType = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblchkDisplayFlag = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblShapeNameItem = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.tlpReadCircle1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblReadCircle1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblMinReadCircle1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.lblMarkCircle1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.lblMaxReadCircle1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.cboReadCircle1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox();
            this.pnlReadCircle1 = new System.Windows.Forms.Panel();
            this.txtNominalRangeReadCircle1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.txtNominalAngleFixedReadCircle1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.txtNominalPointFixedReadCircle1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt();
            this.txtNominalArcFixedReadCircle1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.mLangLabel1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.tlpReadCircle2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblReadCircle2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtMinReadCircle2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleBase();
            this.lblMarkCircle2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.txtMaxReadCircle2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleBase();
            this.cboReadCircle2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox();
            this.pnlReadCircle2 = new System.Windows.Forms.Panel();
            this.txtNominalRangeReadCircle2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.txtNominalAngleFixedReadCircle2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.txtNominalPointFixedReadCircle2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt();
            this.txtNominalArcFixedReadCircle2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.mLangLabel3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.tlpReadCircle3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblReadCircle3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblMinReadCircle3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.lblMarkCircle3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.lblMaxReadCircle3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.cboReadCircle3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox();
            this.pnlReadCircle3 = new System.Windows.Forms.Panel();
            this.txtNominalRangeReadCircle3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.txtNominalAngleFixedReadCircle3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.txtNominalPointFixedReadCircle3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt();
            this.txtNominalArcFixedReadCircle3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.tlpReadLine1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblReadLine1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblMinReadLine1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.lblMarkLine1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.lblMaxReadLine1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.cboReadLine1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox();
            this.pnlReadLine1 = new System.Windows.Forms.Panel();
            this.txtNominalLengthFixedReadLine1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.txtNominalPointFixedReadLine1 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt();
            this.tlpReadLine2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblReadLine2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.txtMinReadLine2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleBase();
            this.lblMarkLine2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.txtMaxReadLine2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleBase();
            this.cboReadLine2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox();
            this.pnlReadLine2 = new System.Windows.Forms.Panel();
            this.txtNominalLengthFixedReadLine2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.txtNominalPointFixedReadLine2 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt();
            this.tlpReadLine3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblReadLine3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangLabel();
            this.lblMinReadLine3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.lblMarkLine3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.lblMaxReadLine3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangNormalLabel();
            this.cboReadLine3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangEnumComboBox();
            this.pnlReadLine3 = new System.Windows.Forms.Panel();
            this.txtNominalPointFixedReadLine3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputInt();
            this.txtNominalLengthFixedReadLine3 = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDouble();
            this.chkConnectReadOrder = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.grpShapeOrder = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangGroupBox();
            this.tlpTitle.SuspendLayout();
            this.tlpReadCircle1.SuspendLayout();
            this.pnlReadCircle1.SuspendLayout();
            this.tlpReadCircle2.SuspendLayout();
            this.pnlReadCircle2.SuspendLayout();
            this.tlpReadCircle3.SuspendLayout();
            this.pnlReadCircle3.SuspendLayout();
            this.tlpReadLine1.SuspendLayout();
            this.pnlReadLine1.SuspendLayout();
            this.tlpReadLine2.SuspendLayout();
            this.pnlReadLine2.SuspendLayout();
            this.tlpReadLine3.SuspendLayout();
            this.pnlReadLine3.SuspendLayout();
            this.grpShapeOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpTitle
            // 
            this.tlpTitle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpTitle.ColumnCount = 4;
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 294F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpTitle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.tlpTitle.Controls.Add(this.lblType, 3, 0);
            this.tlpTitle.Controls.Add(this.lblLineStyleWidthType, 2, 0);
            this.tlpTitle.Controls.Add(this.lblchkDisplayFlag, 1, 0);
            this.tlpTitle.Controls.Add(this.lblShapeNameItem, 0, 0);
            this.tlpTitle.Location = new System.Drawing.Point(15, 12);
            this.tlpTitle.Name = "tlpTitle";
            this.tlpTitle.RowCount = 1;
            this.tlpTitle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTitle.Size = new System.Drawing.Size(705, 23);
            this.tlpTitle.TabIndex = 0;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(571, 1);
            this.lblType.Name = "lblType";
            this.lblType.ResKey = "Res_DesignCollation";
            this.lblType.Size = new System.Drawing.Size(130, 21);
            this.lblType.TabIndex = 3;
            this.lblType.Text = "設計値";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLineStyleWidthType
            // 
            this.lblLineStyleWidthType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLineStyleWidthType.Location = new System.Drawing.Point(440, 1);
            this.lblLineStyleWidthType.Name = "lblLineStyleWidthType";
            this.lblLineStyleWidthType.ResKey = "Res_SpecificationMethod";
            this.lblLineStyleWidthType.Size = new System.Drawing.Size(124, 21);
            this.lblLineStyleWidthType.TabIndex = 2;
            this.lblLineStyleWidthType.Text = "指定方法";
            this.lblLineStyleWidthType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblchkDisplayFlag
            // 
            this.lblchkDisplayFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblchkDisplayFlag.Location = new System.Drawing.Point(145, 1);
            this.lblchkDisplayFlag.Name = "lblchkDisplayFlag";
            this.lblchkDisplayFlag.ResKey = "Res_Division";
            this.lblchkDisplayFlag.Size = new System.Drawing.Size(288, 21);
            this.lblchkDisplayFlag.TabIndex = 1;
            this.lblchkDisplayFlag.Text = "区分";
            this.lblchkDisplayFlag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblShapeNameItem
            // 
            this.lblShapeNameItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShapeNameItem.Location = new System.Drawing.Point(4, 1);
            this.lblShapeNameItem.Name = "lblShapeNameItem";
            this.lblShapeNameItem.ResKey = "Res_Element";
            this.lblShapeNameItem.Size = new System.Drawing.Size(134, 21);
            this.lblShapeNameItem.TabIndex = 0;
            this.lblShapeNameItem.Text = "要素";
            this.lblShapeNameItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpReadCircle1
            // 
            this.tlpReadCircle1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpReadCircle1.ColumnCount = 6;
            this.tlpReadCircle1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpReadCircle1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpReadCircle1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReadCircle1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpReadCircle1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpReadCircle1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 161F));
            this.tlpReadCircle1.Controls.Add(this.lblReadCircle1, 0, 0);
            this.tlpReadCircle1.Controls.Add(this.lblMinReadCircle1, 1, 0);
            this.tlpReadCircle1.Controls.Add(this.lblMarkCircle1, 2, 0);
            this.tlpReadCircle1.Controls.Add(this.lblMaxReadCircle1, 3, 0);
            this.tlpReadCircle1.Controls.Add(this.cboReadCircle1, 4, 0);
            this.tlpReadCircle1.Controls.Add(this.pnlReadCircle1, 5, 0);
            this.tlpReadCircle1.Location = new System.Drawing.Point(15, 35);
            this.tlpReadCircle1.Name = "tlpReadCircle1";
            this.tlpReadCircle1.RowCount = 1;
            this.tlpReadCircle1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReadCircle1.Size = new System.Drawing.Size(705, 28);
            this.tlpReadCircle1.TabIndex = 1;
            // 
            // lblReadCircle1
            // 
            this.lblReadCircle1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReadCircle1.Location = new System.Drawing.Point(4, 1);
            this.lblReadCircle1.Name = "lblReadCircle1";
            this.lblReadCircle1.ResKey = "Res_Radius1";
            this.lblReadCircle1.Size = new System.Drawing.Size(134, 26);
            this.lblReadCircle1.TabIndex = 0;
            this.lblReadCircle1.Text = "LabelResKey";
            this.lblReadCircle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMinReadCircle1
            // 
            this.lblMinReadCircle1.Location = new System.Drawing.Point(145, 1);
            this.lblMinReadCircle1.Name = "lblMinReadCircle1";
            this.lblMinReadCircle1.Size = new System.Drawing.Size(130, 26);
            this.lblMinReadCircle1.TabIndex = 1;
            this.lblMinReadCircle1.Text = "0";
            this.lblMinReadCircle1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMarkCircle1
            // 
            this.lblMarkCircle1.AutoSize = true;
            this.lblMarkCircle1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMarkCircle1.Location = new System.Drawing.Point(282, 1);
            this.lblMarkCircle1.Name = "lblMarkCircle1";
            this.lblMarkCircle1.Size = new System.Drawing.Size(14, 26);
            this.lblMarkCircle1.TabIndex = 2;
            this.lblMarkCircle1.Text = "－";
            this.lblMarkCircle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxReadCircle1
            // 
            this.lblMaxReadCircle1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaxReadCircle1.Location = new System.Drawing.Point(303, 1);
            this.lblMaxReadCircle1.Name = "lblMaxReadCircle1";
            this.lblMaxReadCircle1.Size = new System.Drawing.Size(130, 26);
            this.lblMaxReadCircle1.TabIndex = 3;
            this.lblMaxReadCircle1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboReadCircle1
            // 
            this.cboReadCircle1.CanResizeHeight = false;
            this.cboReadCircle1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReadCircle1.FormattingEnabled = true;
            this.cboReadCircle1.Location = new System.Drawing.Point(440, 4);
            this.cboReadCircle1.Name = "cboReadCircle1";
            this.cboReadCircle1.Size = new System.Drawing.Size(124, 20);
            this.cboReadCircle1.TabIndex = 4;
            this.cboReadCircle1.SelectedIndexChanged += new System.EventHandler(this.cboReadCircle1_SelectedIndexChanged);
            // 
            // pnlReadCircle1
            // 
            this.pnlReadCircle1.Controls.Add(this.txtNominalRangeReadCircle1);
            this.pnlReadCircle1.Controls.Add(this.txtNominalAngleFixedReadCircle1);
            this.pnlReadCircle1.Controls.Add(this.txtNominalPointFixedReadCircle1);
            this.pnlReadCircle1.Controls.Add(this.txtNominalArcFixedReadCircle1);
            this.pnlReadCircle1.Location = new System.Drawing.Point(571, 4);
            this.pnlReadCircle1.Name = "pnlReadCircle1";
            this.pnlReadCircle1.Size = new System.Drawing.Size(130, 19);
            this.pnlReadCircle1.TabIndex = 5;
            // 
            // txtNominalRangeReadCircle1
            // 
            this.txtNominalRangeReadCircle1.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalRangeReadCircle1.CalculatorString = "";
            this.txtNominalRangeReadCircle1.Location = new System.Drawing.Point(0, 0);
            this.txtNominalRangeReadCircle1.Name = "txtNominalRangeReadCircle1";
            this.txtNominalRangeReadCircle1.Size = new System.Drawing.Size(130, 19);
            this.txtNominalRangeReadCircle1.TabIndex = 3;
            this.txtNominalRangeReadCircle1.TabStop = false;
            this.txtNominalRangeReadCircle1.Visible = false;
            // 
            // txtNominalAngleFixedReadCircle1
            // 
            this.txtNominalAngleFixedReadCircle1.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalAngleFixedReadCircle1.CalculatorString = "";
            this.txtNominalAngleFixedReadCircle1.Location = new System.Drawing.Point(0, 0);
            this.txtNominalAngleFixedReadCircle1.Name = "txtNominalAngleFixedReadCircle1";
            this.txtNominalAngleFixedReadCircle1.Size = new System.Drawing.Size(130, 19);
            this.txtNominalAngleFixedReadCircle1.TabIndex = 2;
            this.txtNominalAngleFixedReadCircle1.TabStop = false;
            this.txtNominalAngleFixedReadCircle1.Visible = false;
            // 
            // txtNominalPointFixedReadCircle1
            // 
            this.txtNominalPointFixedReadCircle1.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalPointFixedReadCircle1.Location = new System.Drawing.Point(0, 0);
            this.txtNominalPointFixedReadCircle1.Name = "txtNominalPointFixedReadCircle1";
            this.txtNominalPointFixedReadCircle1.Size = new System.Drawing.Size(130, 19);
            this.txtNominalPointFixedReadCircle1.TabIndex = 1;
            this.txtNominalPointFixedReadCircle1.TabStop = false;
            // 
            // txtNominalArcFixedReadCircle1
            // 
            this.txtNominalArcFixedReadCircle1.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalArcFixedReadCircle1.CalculatorString = "";
            this.txtNominalArcFixedReadCircle1.Location = new System.Drawing.Point(0, 0);
            this.txtNominalArcFixedReadCircle1.Name = "txtNominalArcFixedReadCircle1";
            this.txtNominalArcFixedReadCircle1.Size = new System.Drawing.Size(130, 19);
            this.txtNominalArcFixedReadCircle1.TabIndex = 0;
            this.txtNominalArcFixedReadCircle1.TabStop = false;
            this.txtNominalArcFixedReadCircle1.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // mLangLabel1
            // 
            this.mLangLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mLangLabel1.Location = new System.Drawing.Point(4, 1);
            this.mLangLabel1.Name = "mLangLabel1";
            this.mLangLabel1.ResKey = "Res_GridPitch";
            this.mLangLabel1.Size = new System.Drawing.Size(134, 26);
            this.mLangLabel1.TabIndex = 0;
            this.mLangLabel1.Text = "LabelResKey";
            this.mLangLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpReadCircle2
            // 
            this.tlpReadCircle2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpReadCircle2.ColumnCount = 6;
            this.tlpReadCircle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpReadCircle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpReadCircle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReadCircle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpReadCircle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpReadCircle2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 161F));
            this.tlpReadCircle2.Controls.Add(this.lblReadCircle2, 0, 0);
            this.tlpReadCircle2.Controls.Add(this.txtMinReadCircle2, 1, 0);
            this.tlpReadCircle2.Controls.Add(this.lblMarkCircle2, 2, 0);
            this.tlpReadCircle2.Controls.Add(this.txtMaxReadCircle2, 3, 0);
            this.tlpReadCircle2.Controls.Add(this.cboReadCircle2, 4, 0);
            this.tlpReadCircle2.Controls.Add(this.pnlReadCircle2, 5, 0);
            this.tlpReadCircle2.Location = new System.Drawing.Point(15, 63);
            this.tlpReadCircle2.Name = "tlpReadCircle2";
            this.tlpReadCircle2.RowCount = 1;
            this.tlpReadCircle2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReadCircle2.Size = new System.Drawing.Size(705, 28);
            this.tlpReadCircle2.TabIndex = 2;
            // 
            // lblReadCircle2
            // 
            this.lblReadCircle2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReadCircle2.Location = new System.Drawing.Point(4, 1);
            this.lblReadCircle2.Name = "lblReadCircle2";
            this.lblReadCircle2.ResKey = "Res_Radius2";
            this.lblReadCircle2.Size = new System.Drawing.Size(134, 26);
            this.lblReadCircle2.TabIndex = 0;
            this.lblReadCircle2.Text = "LabelResKey";
            this.lblReadCircle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMinReadCircle2
            // 
            this.txtMinReadCircle2.Location = new System.Drawing.Point(145, 4);
            this.txtMinReadCircle2.Name = "txtMinReadCircle2";
            this.txtMinReadCircle2.Size = new System.Drawing.Size(130, 19);
            this.txtMinReadCircle2.TabIndex = 1;
            this.txtMinReadCircle2.TabStop = false;
            this.txtMinReadCircle2.Click += new System.EventHandler(this.txtMinReadCircle2_Click);
            // 
            // lblMarkCircle2
            // 
            this.lblMarkCircle2.AutoSize = true;
            this.lblMarkCircle2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMarkCircle2.Location = new System.Drawing.Point(282, 1);
            this.lblMarkCircle2.Name = "lblMarkCircle2";
            this.lblMarkCircle2.Size = new System.Drawing.Size(14, 26);
            this.lblMarkCircle2.TabIndex = 2;
            this.lblMarkCircle2.Text = "－";
            this.lblMarkCircle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMaxReadCircle2
            // 
            this.txtMaxReadCircle2.Location = new System.Drawing.Point(303, 4);
            this.txtMaxReadCircle2.Name = "txtMaxReadCircle2";
            this.txtMaxReadCircle2.Size = new System.Drawing.Size(130, 19);
            this.txtMaxReadCircle2.TabIndex = 3;
            this.txtMaxReadCircle2.TabStop = false;
            this.txtMaxReadCircle2.Click += new System.EventHandler(this.txtMaxReadCircle2_Click);
            // 
            // cboReadCircle2
            // 
            this.cboReadCircle2.CanResizeHeight = false;
            this.cboReadCircle2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReadCircle2.FormattingEnabled = true;
            this.cboReadCircle2.Location = new System.Drawing.Point(440, 4);
            this.cboReadCircle2.Name = "cboReadCircle2";
            this.cboReadCircle2.Size = new System.Drawing.Size(124, 20);
            this.cboReadCircle2.TabIndex = 4;
            this.cboReadCircle2.SelectedIndexChanged += new System.EventHandler(this.cboReadCircle2_SelectedIndexChanged);
            // 
            // pnlReadCircle2
            // 
            this.pnlReadCircle2.Controls.Add(this.txtNominalRangeReadCircle2);
            this.pnlReadCircle2.Controls.Add(this.txtNominalAngleFixedReadCircle2);
            this.pnlReadCircle2.Controls.Add(this.txtNominalPointFixedReadCircle2);
            this.pnlReadCircle2.Controls.Add(this.txtNominalArcFixedReadCircle2);
            this.pnlReadCircle2.Location = new System.Drawing.Point(571, 4);
            this.pnlReadCircle2.Name = "pnlReadCircle2";
            this.pnlReadCircle2.Size = new System.Drawing.Size(130, 19);
            this.pnlReadCircle2.TabIndex = 5;
            // 
            // txtNominalRangeReadCircle2
            // 
            this.txtNominalRangeReadCircle2.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalRangeReadCircle2.CalculatorString = null;
            this.txtNominalRangeReadCircle2.Location = new System.Drawing.Point(0, 0);
            this.txtNominalRangeReadCircle2.Name = "txtNominalRangeReadCircle2";
            this.txtNominalRangeReadCircle2.Size = new System.Drawing.Size(130, 19);
            this.txtNominalRangeReadCircle2.TabIndex = 3;
            this.txtNominalRangeReadCircle2.TabStop = false;
            this.txtNominalRangeReadCircle2.Visible = false;
            // 
            // txtNominalAngleFixedReadCircle2
            // 
            this.txtNominalAngleFixedReadCircle2.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalAngleFixedReadCircle2.CalculatorString = null;
            this.txtNominalAngleFixedReadCircle2.Location = new System.Drawing.Point(0, 0);
            this.txtNominalAngleFixedReadCircle2.Name = "txtNominalAngleFixedReadCircle2";
            this.txtNominalAngleFixedReadCircle2.Size = new System.Drawing.Size(130, 19);
            this.txtNominalAngleFixedReadCircle2.TabIndex = 2;
            this.txtNominalAngleFixedReadCircle2.TabStop = false;
            this.txtNominalAngleFixedReadCircle2.Visible = false;
            // 
            // txtNominalPointFixedReadCircle2
            // 
            this.txtNominalPointFixedReadCircle2.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalPointFixedReadCircle2.Location = new System.Drawing.Point(0, 0);
            this.txtNominalPointFixedReadCircle2.Name = "txtNominalPointFixedReadCircle2";
            this.txtNominalPointFixedReadCircle2.Size = new System.Drawing.Size(130, 19);
            this.txtNominalPointFixedReadCircle2.TabIndex = 1;
            this.txtNominalPointFixedReadCircle2.TabStop = false;
            // 
            // txtNominalArcFixedReadCircle2
            // 
            this.txtNominalArcFixedReadCircle2.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalArcFixedReadCircle2.CalculatorString = null;
            this.txtNominalArcFixedReadCircle2.Location = new System.Drawing.Point(0, 0);
            this.txtNominalArcFixedReadCircle2.Name = "txtNominalArcFixedReadCircle2";
            this.txtNominalArcFixedReadCircle2.Size = new System.Drawing.Size(130, 19);
            this.txtNominalArcFixedReadCircle2.TabIndex = 0;
            this.txtNominalArcFixedReadCircle2.TabStop = false;
            this.txtNominalArcFixedReadCircle2.Visible = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // mLangLabel3
            // 
            this.mLangLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mLangLabel3.Location = new System.Drawing.Point(4, 1);
            this.mLangLabel3.Name = "mLangLabel3";
            this.mLangLabel3.ResKey = "Res_GridPitch";
            this.mLangLabel3.Size = new System.Drawing.Size(134, 26);
            this.mLangLabel3.TabIndex = 0;
            this.mLangLabel3.Text = "LabelResKey";
            this.mLangLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpReadCircle3
            // 
            this.tlpReadCircle3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpReadCircle3.ColumnCount = 6;
            this.tlpReadCircle3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpReadCircle3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpReadCircle3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReadCircle3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpReadCircle3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpReadCircle3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 161F));
            this.tlpReadCircle3.Controls.Add(this.lblReadCircle3, 0, 0);
            this.tlpReadCircle3.Controls.Add(this.lblMinReadCircle3, 1, 0);
            this.tlpReadCircle3.Controls.Add(this.lblMarkCircle3, 2, 0);
            this.tlpReadCircle3.Controls.Add(this.lblMaxReadCircle3, 3, 0);
            this.tlpReadCircle3.Controls.Add(this.cboReadCircle3, 4, 0);
            this.tlpReadCircle3.Controls.Add(this.pnlReadCircle3, 5, 0);
            this.tlpReadCircle3.Location = new System.Drawing.Point(15, 91);
            this.tlpReadCircle3.Name = "tlpReadCircle3";
            this.tlpReadCircle3.RowCount = 1;
            this.tlpReadCircle3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReadCircle3.Size = new System.Drawing.Size(705, 28);
            this.tlpReadCircle3.TabIndex = 3;
            // 
            // lblReadCircle3
            // 
            this.lblReadCircle3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReadCircle3.Location = new System.Drawing.Point(4, 1);
            this.lblReadCircle3.Name = "lblReadCircle3";
            this.lblReadCircle3.ResKey = "Res_Radius3";
            this.lblReadCircle3.Size = new System.Drawing.Size(134, 26);
            this.lblReadCircle3.TabIndex = 0;
            this.lblReadCircle3.Text = "LabelResKey";
            this.lblReadCircle3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMinReadCircle3
            // 
            this.lblMinReadCircle3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMinReadCircle3.Location = new System.Drawing.Point(145, 1);
            this.lblMinReadCircle3.Name = "lblMinReadCircle3";
            this.lblMinReadCircle3.Size = new System.Drawing.Size(130, 26);
            this.lblMinReadCircle3.TabIndex = 1;
            this.lblMinReadCircle3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMarkCircle3
            // 
            this.lblMarkCircle3.AutoSize = true;
            this.lblMarkCircle3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMarkCircle3.Location = new System.Drawing.Point(282, 1);
            this.lblMarkCircle3.Name = "lblMarkCircle3";
            this.lblMarkCircle3.Size = new System.Drawing.Size(14, 26);
            this.lblMarkCircle3.TabIndex = 2;
            this.lblMarkCircle3.Text = "－";
            this.lblMarkCircle3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxReadCircle3
            // 
            this.lblMaxReadCircle3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaxReadCircle3.Location = new System.Drawing.Point(303, 1);
            this.lblMaxReadCircle3.Name = "lblMaxReadCircle3";
            this.lblMaxReadCircle3.Size = new System.Drawing.Size(130, 26);
            this.lblMaxReadCircle3.TabIndex = 3;
            this.lblMaxReadCircle3.Text = "MAX";
            this.lblMaxReadCircle3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboReadCircle3
            // 
            this.cboReadCircle3.CanResizeHeight = false;
            this.cboReadCircle3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReadCircle3.FormattingEnabled = true;
            this.cboReadCircle3.Location = new System.Drawing.Point(440, 4);
            this.cboReadCircle3.Name = "cboReadCircle3";
            this.cboReadCircle3.Size = new System.Drawing.Size(124, 20);
            this.cboReadCircle3.TabIndex = 4;
            this.cboReadCircle3.SelectedIndexChanged += new System.EventHandler(this.cboReadCircle3_SelectedIndexChanged);
            // 
            // pnlReadCircle3
            // 
            this.pnlReadCircle3.Controls.Add(this.txtNominalRangeReadCircle3);
            this.pnlReadCircle3.Controls.Add(this.txtNominalAngleFixedReadCircle3);
            this.pnlReadCircle3.Controls.Add(this.txtNominalPointFixedReadCircle3);
            this.pnlReadCircle3.Controls.Add(this.txtNominalArcFixedReadCircle3);
            this.pnlReadCircle3.Location = new System.Drawing.Point(571, 4);
            this.pnlReadCircle3.Name = "pnlReadCircle3";
            this.pnlReadCircle3.Size = new System.Drawing.Size(130, 19);
            this.pnlReadCircle3.TabIndex = 5;
            // 
            // txtNominalRangeReadCircle3
            // 
            this.txtNominalRangeReadCircle3.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalRangeReadCircle3.CalculatorString = null;
            this.txtNominalRangeReadCircle3.Location = new System.Drawing.Point(0, 0);
            this.txtNominalRangeReadCircle3.Name = "txtNominalRangeReadCircle3";
            this.txtNominalRangeReadCircle3.Size = new System.Drawing.Size(130, 19);
            this.txtNominalRangeReadCircle3.TabIndex = 3;
            this.txtNominalRangeReadCircle3.TabStop = false;
            this.txtNominalRangeReadCircle3.Visible = false;
            // 
            // txtNominalAngleFixedReadCircle3
            // 
            this.txtNominalAngleFixedReadCircle3.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalAngleFixedReadCircle3.CalculatorString = null;
            this.txtNominalAngleFixedReadCircle3.Location = new System.Drawing.Point(0, 0);
            this.txtNominalAngleFixedReadCircle3.Name = "txtNominalAngleFixedReadCircle3";
            this.txtNominalAngleFixedReadCircle3.Size = new System.Drawing.Size(130, 19);
            this.txtNominalAngleFixedReadCircle3.TabIndex = 2;
            this.txtNominalAngleFixedReadCircle3.TabStop = false;
            this.txtNominalAngleFixedReadCircle3.Visible = false;
            // 
            // txtNominalPointFixedReadCircle3
            // 
            this.txtNominalPointFixedReadCircle3.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalPointFixedReadCircle3.Location = new System.Drawing.Point(0, 0);
            this.txtNominalPointFixedReadCircle3.Name = "txtNominalPointFixedReadCircle3";
            this.txtNominalPointFixedReadCircle3.Size = new System.Drawing.Size(130, 19);
            this.txtNominalPointFixedReadCircle3.TabIndex = 1;
            this.txtNominalPointFixedReadCircle3.TabStop = false;
            // 
            // txtNominalArcFixedReadCircle3
            // 
            this.txtNominalArcFixedReadCircle3.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalArcFixedReadCircle3.CalculatorString = null;
            this.txtNominalArcFixedReadCircle3.Location = new System.Drawing.Point(0, 0);
            this.txtNominalArcFixedReadCircle3.Name = "txtNominalArcFixedReadCircle3";
            this.txtNominalArcFixedReadCircle3.Size = new System.Drawing.Size(130, 19);
            this.txtNominalArcFixedReadCircle3.TabIndex = 0;
            this.txtNominalArcFixedReadCircle3.TabStop = false;
            this.txtNominalArcFixedReadCircle3.Visible = false;
            // 
            // tlpReadLine1
            // 
            this.tlpReadLine1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpReadLine1.ColumnCount = 6;
            this.tlpReadLine1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpReadLine1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpReadLine1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReadLine1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpReadLine1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpReadLine1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 161F));
            this.tlpReadLine1.Controls.Add(this.lblReadLine1, 0, 0);
            this.tlpReadLine1.Controls.Add(this.lblMinReadLine1, 1, 0);
            this.tlpReadLine1.Controls.Add(this.lblMarkLine1, 2, 0);
            this.tlpReadLine1.Controls.Add(this.lblMaxReadLine1, 3, 0);
            this.tlpReadLine1.Controls.Add(this.cboReadLine1, 4, 0);
            this.tlpReadLine1.Controls.Add(this.pnlReadLine1, 5, 0);
            this.tlpReadLine1.Location = new System.Drawing.Point(15, 119);
            this.tlpReadLine1.Name = "tlpReadLine1";
            this.tlpReadLine1.RowCount = 1;
            this.tlpReadLine1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReadLine1.Size = new System.Drawing.Size(705, 28);
            this.tlpReadLine1.TabIndex = 4;
            // 
            // lblReadLine1
            // 
            this.lblReadLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReadLine1.Location = new System.Drawing.Point(4, 1);
            this.lblReadLine1.Name = "lblReadLine1";
            this.lblReadLine1.ResKey = "Res_StraightLine1";
            this.lblReadLine1.Size = new System.Drawing.Size(134, 26);
            this.lblReadLine1.TabIndex = 0;
            this.lblReadLine1.Text = "LabelResKey";
            this.lblReadLine1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMinReadLine1
            // 
            this.lblMinReadLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMinReadLine1.Location = new System.Drawing.Point(145, 1);
            this.lblMinReadLine1.Name = "lblMinReadLine1";
            this.lblMinReadLine1.Size = new System.Drawing.Size(130, 26);
            this.lblMinReadLine1.TabIndex = 1;
            this.lblMinReadLine1.Text = "0";
            this.lblMinReadLine1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMarkLine1
            // 
            this.lblMarkLine1.AutoSize = true;
            this.lblMarkLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMarkLine1.Location = new System.Drawing.Point(282, 1);
            this.lblMarkLine1.Name = "lblMarkLine1";
            this.lblMarkLine1.Size = new System.Drawing.Size(14, 26);
            this.lblMarkLine1.TabIndex = 2;
            this.lblMarkLine1.Text = "－";
            this.lblMarkLine1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxReadLine1
            // 
            this.lblMaxReadLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaxReadLine1.Location = new System.Drawing.Point(303, 1);
            this.lblMaxReadLine1.Name = "lblMaxReadLine1";
            this.lblMaxReadLine1.Size = new System.Drawing.Size(130, 26);
            this.lblMaxReadLine1.TabIndex = 3;
            this.lblMaxReadLine1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboReadLine1
            // 
            this.cboReadLine1.CanResizeHeight = false;
            this.cboReadLine1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReadLine1.FormattingEnabled = true;
            this.cboReadLine1.Location = new System.Drawing.Point(440, 4);
            this.cboReadLine1.Name = "cboReadLine1";
            this.cboReadLine1.Size = new System.Drawing.Size(124, 20);
            this.cboReadLine1.TabIndex = 4;
            this.cboReadLine1.SelectedIndexChanged += new System.EventHandler(this.cboReadLine1_SelectedIndexChanged);
            // 
            // pnlReadLine1
            // 
            this.pnlReadLine1.Controls.Add(this.txtNominalLengthFixedReadLine1);
            this.pnlReadLine1.Controls.Add(this.txtNominalPointFixedReadLine1);
            this.pnlReadLine1.Location = new System.Drawing.Point(571, 4);
            this.pnlReadLine1.Name = "pnlReadLine1";
            this.pnlReadLine1.Size = new System.Drawing.Size(130, 19);
            this.pnlReadLine1.TabIndex = 5;
            // 
            // txtNominalLengthFixedReadLine1
            // 
            this.txtNominalLengthFixedReadLine1.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalLengthFixedReadLine1.CalculatorString = null;
            this.txtNominalLengthFixedReadLine1.Location = new System.Drawing.Point(0, 0);
            this.txtNominalLengthFixedReadLine1.Name = "txtNominalLengthFixedReadLine1";
            this.txtNominalLengthFixedReadLine1.Size = new System.Drawing.Size(130, 19);
            this.txtNominalLengthFixedReadLine1.TabIndex = 0;
            this.txtNominalLengthFixedReadLine1.TabStop = false;
            this.txtNominalLengthFixedReadLine1.Visible = false;
            // 
            // txtNominalPointFixedReadLine1
            // 
            this.txtNominalPointFixedReadLine1.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalPointFixedReadLine1.Location = new System.Drawing.Point(0, 0);
            this.txtNominalPointFixedReadLine1.Name = "txtNominalPointFixedReadLine1";
            this.txtNominalPointFixedReadLine1.Size = new System.Drawing.Size(130, 19);
            this.txtNominalPointFixedReadLine1.TabIndex = 5;
            this.txtNominalPointFixedReadLine1.TabStop = false;
            // 
            // tlpReadLine2
            // 
            this.tlpReadLine2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpReadLine2.ColumnCount = 6;
            this.tlpReadLine2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpReadLine2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpReadLine2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReadLine2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpReadLine2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpReadLine2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 161F));
            this.tlpReadLine2.Controls.Add(this.lblReadLine2, 0, 0);
            this.tlpReadLine2.Controls.Add(this.txtMinReadLine2, 1, 0);
            this.tlpReadLine2.Controls.Add(this.lblMarkLine2, 2, 0);
            this.tlpReadLine2.Controls.Add(this.txtMaxReadLine2, 3, 0);
            this.tlpReadLine2.Controls.Add(this.cboReadLine2, 4, 0);
            this.tlpReadLine2.Controls.Add(this.pnlReadLine2, 5, 0);
            this.tlpReadLine2.Location = new System.Drawing.Point(15, 147);
            this.tlpReadLine2.Name = "tlpReadLine2";
            this.tlpReadLine2.RowCount = 1;
            this.tlpReadLine2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReadLine2.Size = new System.Drawing.Size(705, 28);
            this.tlpReadLine2.TabIndex = 6;
            // 
            // lblReadLine2
            // 
            this.lblReadLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReadLine2.Location = new System.Drawing.Point(4, 1);
            this.lblReadLine2.Name = "lblReadLine2";
            this.lblReadLine2.ResKey = "Res_StraightLine2";
            this.lblReadLine2.Size = new System.Drawing.Size(134, 26);
            this.lblReadLine2.TabIndex = 0;
            this.lblReadLine2.Text = "LabelResKey";
            this.lblReadLine2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMinReadLine2
            // 
            this.txtMinReadLine2.Location = new System.Drawing.Point(145, 4);
            this.txtMinReadLine2.Name = "txtMinReadLine2";
            this.txtMinReadLine2.Size = new System.Drawing.Size(130, 19);
            this.txtMinReadLine2.TabIndex = 1;
            this.txtMinReadLine2.TabStop = false;
            this.txtMinReadLine2.Click += new System.EventHandler(this.txtMinReadLine2_Click);
            // 
            // lblMarkLine2
            // 
            this.lblMarkLine2.AutoSize = true;
            this.lblMarkLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMarkLine2.Location = new System.Drawing.Point(282, 1);
            this.lblMarkLine2.Name = "lblMarkLine2";
            this.lblMarkLine2.Size = new System.Drawing.Size(14, 26);
            this.lblMarkLine2.TabIndex = 2;
            this.lblMarkLine2.Text = "－";
            this.lblMarkLine2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMaxReadLine2
            // 
            this.txtMaxReadLine2.Location = new System.Drawing.Point(303, 4);
            this.txtMaxReadLine2.Name = "txtMaxReadLine2";
            this.txtMaxReadLine2.Size = new System.Drawing.Size(130, 19);
            this.txtMaxReadLine2.TabIndex = 3;
            this.txtMaxReadLine2.TabStop = false;
            this.txtMaxReadLine2.Click += new System.EventHandler(this.txtMaxReadLine2_Click);
            // 
            // cboReadLine2
            // 
            this.cboReadLine2.CanResizeHeight = false;
            this.cboReadLine2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReadLine2.FormattingEnabled = true;
            this.cboReadLine2.Location = new System.Drawing.Point(440, 4);
            this.cboReadLine2.Name = "cboReadLine2";
            this.cboReadLine2.Size = new System.Drawing.Size(124, 20);
            this.cboReadLine2.TabIndex = 4;
            this.cboReadLine2.SelectedIndexChanged += new System.EventHandler(this.cboReadLine2_SelectedIndexChanged);
            // 
            // pnlReadLine2
            // 
            this.pnlReadLine2.Controls.Add(this.txtNominalLengthFixedReadLine2);
            this.pnlReadLine2.Controls.Add(this.txtNominalPointFixedReadLine2);
            this.pnlReadLine2.Location = new System.Drawing.Point(571, 4);
            this.pnlReadLine2.Name = "pnlReadLine2";
            this.pnlReadLine2.Size = new System.Drawing.Size(130, 19);
            this.pnlReadLine2.TabIndex = 5;
            // 
            // txtNominalLengthFixedReadLine2
            // 
            this.txtNominalLengthFixedReadLine2.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalLengthFixedReadLine2.CalculatorString = null;
            this.txtNominalLengthFixedReadLine2.Location = new System.Drawing.Point(0, 0);
            this.txtNominalLengthFixedReadLine2.Name = "txtNominalLengthFixedReadLine2";
            this.txtNominalLengthFixedReadLine2.Size = new System.Drawing.Size(130, 19);
            this.txtNominalLengthFixedReadLine2.TabIndex = 0;
            this.txtNominalLengthFixedReadLine2.TabStop = false;
            this.txtNominalLengthFixedReadLine2.Visible = false;
            // 
            // txtNominalPointFixedReadLine2
            // 
            this.txtNominalPointFixedReadLine2.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalPointFixedReadLine2.Location = new System.Drawing.Point(0, 0);
            this.txtNominalPointFixedReadLine2.Name = "txtNominalPointFixedReadLine2";
            this.txtNominalPointFixedReadLine2.Size = new System.Drawing.Size(130, 19);
            this.txtNominalPointFixedReadLine2.TabIndex = 7;
            this.txtNominalPointFixedReadLine2.TabStop = false;
            // 
            // tlpReadLine3
            // 
            this.tlpReadLine3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpReadLine3.ColumnCount = 6;
            this.tlpReadLine3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpReadLine3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpReadLine3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReadLine3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpReadLine3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpReadLine3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 161F));
            this.tlpReadLine3.Controls.Add(this.lblReadLine3, 0, 0);
            this.tlpReadLine3.Controls.Add(this.lblMinReadLine3, 1, 0);
            this.tlpReadLine3.Controls.Add(this.lblMarkLine3, 2, 0);
            this.tlpReadLine3.Controls.Add(this.lblMaxReadLine3, 3, 0);
            this.tlpReadLine3.Controls.Add(this.cboReadLine3, 4, 0);
            this.tlpReadLine3.Controls.Add(this.pnlReadLine3, 5, 0);
            this.tlpReadLine3.Location = new System.Drawing.Point(15, 175);
            this.tlpReadLine3.Name = "tlpReadLine3";
            this.tlpReadLine3.RowCount = 1;
            this.tlpReadLine3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReadLine3.Size = new System.Drawing.Size(705, 28);
            this.tlpReadLine3.TabIndex = 8;
            // 
            // lblReadLine3
            // 
            this.lblReadLine3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReadLine3.Location = new System.Drawing.Point(4, 1);
            this.lblReadLine3.Name = "lblReadLine3";
            this.lblReadLine3.ResKey = "Res_StraightLine3";
            this.lblReadLine3.Size = new System.Drawing.Size(134, 26);
            this.lblReadLine3.TabIndex = 0;
            this.lblReadLine3.Text = "LabelResKey";
            this.lblReadLine3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMinReadLine3
            // 
            this.lblMinReadLine3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMinReadLine3.Location = new System.Drawing.Point(145, 1);
            this.lblMinReadLine3.Name = "lblMinReadLine3";
            this.lblMinReadLine3.Size = new System.Drawing.Size(130, 26);
            this.lblMinReadLine3.TabIndex = 1;
            this.lblMinReadLine3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMarkLine3
            // 
            this.lblMarkLine3.AutoSize = true;
            this.lblMarkLine3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMarkLine3.Location = new System.Drawing.Point(282, 1);
            this.lblMarkLine3.Name = "lblMarkLine3";
            this.lblMarkLine3.Size = new System.Drawing.Size(14, 26);
            this.lblMarkLine3.TabIndex = 2;
            this.lblMarkLine3.Text = "－";
            this.lblMarkLine3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaxReadLine3
            // 
            this.lblMaxReadLine3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaxReadLine3.Location = new System.Drawing.Point(303, 1);
            this.lblMaxReadLine3.Name = "lblMaxReadLine3";
            this.lblMaxReadLine3.Size = new System.Drawing.Size(130, 26);
            this.lblMaxReadLine3.TabIndex = 3;
            this.lblMaxReadLine3.Text = "MAX";
            this.lblMaxReadLine3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboReadLine3
            // 
            this.cboReadLine3.CanResizeHeight = false;
            this.cboReadLine3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReadLine3.FormattingEnabled = true;
            this.cboReadLine3.Location = new System.Drawing.Point(440, 4);
            this.cboReadLine3.Name = "cboReadLine3";
            this.cboReadLine3.Size = new System.Drawing.Size(124, 20);
            this.cboReadLine3.TabIndex = 4;
            this.cboReadLine3.SelectedIndexChanged += new System.EventHandler(this.cboReadLine3_SelectedIndexChanged);
            // 
            // pnlReadLine3
            // 
            this.pnlReadLine3.Controls.Add(this.txtNominalPointFixedReadLine3);
            this.pnlReadLine3.Controls.Add(this.txtNominalLengthFixedReadLine3);
            this.pnlReadLine3.Location = new System.Drawing.Point(571, 4);
            this.pnlReadLine3.Name = "pnlReadLine3";
            this.pnlReadLine3.Size = new System.Drawing.Size(130, 19);
            this.pnlReadLine3.TabIndex = 5;
            // 
            // txtNominalPointFixedReadLine3
            // 
            this.txtNominalPointFixedReadLine3.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalPointFixedReadLine3.Location = new System.Drawing.Point(0, 0);
            this.txtNominalPointFixedReadLine3.Name = "txtNominalPointFixedReadLine3";
            this.txtNominalPointFixedReadLine3.Size = new System.Drawing.Size(130, 19);
            this.txtNominalPointFixedReadLine3.TabIndex = 9;
            this.txtNominalPointFixedReadLine3.TabStop = false;
            // 
            // txtNominalLengthFixedReadLine3
            // 
            this.txtNominalLengthFixedReadLine3.CalculatorResKey = "Res_DesignCollation";
            this.txtNominalLengthFixedReadLine3.CalculatorString = null;
            this.txtNominalLengthFixedReadLine3.Location = new System.Drawing.Point(0, 0);
            this.txtNominalLengthFixedReadLine3.Name = "txtNominalLengthFixedReadLine3";
            this.txtNominalLengthFixedReadLine3.Size = new System.Drawing.Size(130, 19);
            this.txtNominalLengthFixedReadLine3.TabIndex = 0;
            this.txtNominalLengthFixedReadLine3.TabStop = false;
            this.txtNominalLengthFixedReadLine3.Visible = false;
            // 
            // chkConnectReadOrder
            // 
            this.chkConnectReadOrder.AutoSize = true;
            this.chkConnectReadOrder.Location = new System.Drawing.Point(6, 18);
            this.chkConnectReadOrder.Name = "chkConnectReadOrder";
            this.chkConnectReadOrder.ResKey = "Res_ConnectFileOrder";
            this.chkConnectReadOrder.Size = new System.Drawing.Size(206, 16);
            this.chkConnectReadOrder.TabIndex = 9;
            this.chkConnectReadOrder.Text = "ファイルの先頭要素から順に結合する。";
            this.chkConnectReadOrder.UseVisualStyleBackColor = true;
            // 
            // grpShapeOrder
            // 
            this.grpShapeOrder.Controls.Add(this.chkConnectReadOrder);
            this.grpShapeOrder.Location = new System.Drawing.Point(15, 209);
            this.grpShapeOrder.Name = "grpShapeOrder";
            this.grpShapeOrder.ResKey = "Res_ShapeOrder";
            this.grpShapeOrder.Size = new System.Drawing.Size(433, 45);
            this.grpShapeOrder.TabIndex = 10;
            this.grpShapeOrder.TabStop = false;
            this.grpShapeOrder.Text = "要素順序";
            // 
            // CtlWizardPanelCadConversion
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpShapeOrder);
            this.Controls.Add(this.tlpReadLine3);
            this.Controls.Add(this.tlpReadLine2);
            this.Controls.Add(this.tlpReadLine1);
            this.Controls.Add(this.tlpReadCircle3);
            this.Controls.Add(this.tlpReadCircle2);
            this.Controls.Add(this.tlpReadCircle1);
            this.Controls.Add(this.tlpTitle);
            this.Name = "CtlWizardPanelCadConversion";
            this.Size = new System.Drawing.Size(734, 282);
            this.tlpTitle.ResumeLayout(false);
            this.tlpReadCircle1.ResumeLayout(false);
            this.tlpReadCircle1.PerformLayout();
            this.pnlReadCircle1.ResumeLayout(false);
            this.tlpReadCircle2.ResumeLayout(false);
            this.tlpReadCircle2.PerformLayout();
            this.pnlReadCircle2.ResumeLayout(false);
            this.tlpReadCircle3.ResumeLayout(false);
            this.tlpReadCircle3.PerformLayout();
            this.pnlReadCircle3.ResumeLayout(false);
            this.tlpReadLine1.ResumeLayout(false);
            this.tlpReadLine1.PerformLayout();
            this.pnlReadLine1.ResumeLayout(false);
            this.tlpReadLine2.ResumeLayout(false);
            this.tlpReadLine2.PerformLayout();
            this.pnlReadLine2.ResumeLayout(false);
            this.tlpReadLine3.ResumeLayout(false);
            this.tlpReadLine3.PerformLayout();
            this.pnlReadLine3.ResumeLayout(false);
            this.grpShapeOrder.ResumeLayout(false);
            this.grpShapeOrder.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpTitle;
        private SysCond.MultiLanguage.Component.MLangLabel lblType;
        private SysCond.MultiLanguage.Component.MLangLabel lblLineStyleWidthType;
        private SysCond.MultiLanguage.Component.MLangLabel lblchkDisplayFlag;
        private SysCond.MultiLanguage.Component.MLangLabel lblShapeNameItem;

        private System.Windows.Forms.TableLayoutPanel tlpReadCircle1;
        private SysCond.MultiLanguage.Component.MLangEnumComboBox cboReadCircle1;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtNominalArcFixedReadCircle1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SysCond.MultiLanguage.Component.MLangLabel mLangLabel1;
        private System.Windows.Forms.TableLayoutPanel tlpReadCircle2;
        private SysCond.MultiLanguage.Component.MLangInputDoubleBase txtMinReadCircle2;
        private SysCond.MultiLanguage.Component.MLangLabel lblReadCircle2;
        private SysCond.MultiLanguage.Component.MLangEnumComboBox cboReadCircle2;
        private SysCond.MultiLanguage.Component.MLangInputDoubleBase txtMaxReadCircle2;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtNominalArcFixedReadCircle2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private SysCond.MultiLanguage.Component.MLangLabel mLangLabel3;
        private System.Windows.Forms.TableLayoutPanel tlpReadCircle3;
        private SysCond.MultiLanguage.Component.MLangLabel lblReadCircle3;
        private SysCond.MultiLanguage.Component.MLangEnumComboBox cboReadCircle3;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtNominalArcFixedReadCircle3;
        private System.Windows.Forms.TableLayoutPanel tlpReadLine1;
        private SysCond.MultiLanguage.Component.MLangLabel lblReadLine1;
        private SysCond.MultiLanguage.Component.MLangEnumComboBox cboReadLine1;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtNominalLengthFixedReadLine1;
        private System.Windows.Forms.TableLayoutPanel tlpReadLine2;
        private SysCond.MultiLanguage.Component.MLangInputDoubleBase txtMinReadLine2;
        private SysCond.MultiLanguage.Component.MLangLabel lblReadLine2;
        private SysCond.MultiLanguage.Component.MLangEnumComboBox cboReadLine2;
        private SysCond.MultiLanguage.Component.MLangInputDoubleBase txtMaxReadLine2;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtNominalLengthFixedReadLine2;
        private System.Windows.Forms.TableLayoutPanel tlpReadLine3;
        private SysCond.MultiLanguage.Component.MLangLabel lblReadLine3;
        private SysCond.MultiLanguage.Component.MLangEnumComboBox cboReadLine3;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtNominalLengthFixedReadLine3;
        private SysCond.MultiLanguage.Component.MLangLabel lblReadCircle1;
        private SysCond.MultiLanguage.Component.MLangNormalLabel lblMinReadLine1;
        private SysCond.MultiLanguage.Component.MLangNormalLabel lblMarkCircle2;
        private SysCond.MultiLanguage.Component.MLangNormalLabel lblMaxReadLine1;
        private SysCond.MultiLanguage.Component.MLangNormalLabel lblMaxReadCircle3;
        private SysCond.MultiLanguage.Component.MLangNormalLabel lblMinReadCircle3;
        private SysCond.MultiLanguage.Component.MLangNormalLabel lblMarkLine1;
        private SysCond.MultiLanguage.Component.MLangNormalLabel lblMarkLine2;
        private SysCond.MultiLanguage.Component.MLangNormalLabel lblMarkCircle3;
        private SysCond.MultiLanguage.Component.MLangNormalLabel lblMinReadLine3;
        private SysCond.MultiLanguage.Component.MLangNormalLabel lblMarkLine3;
        private SysCond.MultiLanguage.Component.MLangNormalLabel lblMaxReadLine3;
        private SysCond.MultiLanguage.Component.MLangNormalLabel lblMaxReadCircle1;
        private SysCond.MultiLanguage.Component.MLangNormalLabel lblMinReadCircle1;
        private SysCond.MultiLanguage.Component.MLangNormalLabel lblMarkCircle1;
        private System.Windows.Forms.Panel pnlReadCircle1;
        private SysCond.MultiLanguage.Component.MLangInputInt txtNominalPointFixedReadCircle1;
        private System.Windows.Forms.Panel pnlReadCircle2;
        private System.Windows.Forms.Panel pnlReadCircle3;
        private System.Windows.Forms.Panel pnlReadLine1;
        private System.Windows.Forms.Panel pnlReadLine2;
        private System.Windows.Forms.Panel pnlReadLine3;
        private SysCond.MultiLanguage.Component.MLangInputInt txtNominalPointFixedReadCircle2;
        private SysCond.MultiLanguage.Component.MLangInputInt txtNominalPointFixedReadCircle3;
        private SysCond.MultiLanguage.Component.MLangInputInt txtNominalPointFixedReadLine1;
        private SysCond.MultiLanguage.Component.MLangInputInt txtNominalPointFixedReadLine2;
        private SysCond.MultiLanguage.Component.MLangInputInt txtNominalPointFixedReadLine3;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtNominalAngleFixedReadCircle2;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtNominalAngleFixedReadCircle1;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtNominalRangeReadCircle1;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtNominalRangeReadCircle2;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtNominalRangeReadCircle3;
        private SysCond.MultiLanguage.Component.MLangInputDouble txtNominalAngleFixedReadCircle3;
        private SysCond.MultiLanguage.Component.MLangInputBool chkConnectReadOrder;
        private SysCond.MultiLanguage.Component.MLangGroupBox grpShapeOrder;
    }
}
