namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl
{
    partial class ZoomToolBar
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            C1.Win.C1Command.C1CommandLink clkTrackZoomOut;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoomToolBar));
            this.cmdTrackZoomOut = new C1.Win.C1Command.C1Command();
            this.ctbZoom = new C1.Win.C1Command.C1ToolBar();
            this.chdZoom = new C1.Win.C1Command.C1CommandHolder();
            this.cmdTrackZoomIn = new C1.Win.C1Command.C1Command();
            this.cmdProportional = new C1.Win.C1Command.C1Command();
            this.cmdAutoZoom = new C1.Win.C1Command.C1Command();
            this.cmdVZoomIn = new C1.Win.C1Command.C1Command();
            this.cctVZoomValue = new C1.Win.C1Command.C1CommandControl();
            this.cmbVZoomValue = new ZoomValueInputComboBox();
            this.cmdVZoomOut = new C1.Win.C1Command.C1Command();
            this.cmdHZoomOut = new C1.Win.C1Command.C1Command();
            this.cctHZoomValue = new C1.Win.C1Command.C1CommandControl();
            this.cmbHZoomValue = new ZoomValueInputComboBox();
            this.cmdHZoomIn = new C1.Win.C1Command.C1Command();
            this.cmdZoomOut = new C1.Win.C1Command.C1Command();
            this.cmdZoomIn = new C1.Win.C1Command.C1Command();
            this.cctZoomValue = new C1.Win.C1Command.C1CommandControl();
            this.cmbZoomValue = new ZoomValueInputComboBox();
            this.clkTrackZoomIn = new C1.Win.C1Command.C1CommandLink();
            this.clkProportional = new C1.Win.C1Command.C1CommandLink();
            this.clkAoutZoom = new C1.Win.C1Command.C1CommandLink();
            this.clkVZoomOut = new C1.Win.C1Command.C1CommandLink();
            this.clkVZoomValue = new C1.Win.C1Command.C1CommandLink();
            this.clkVZoomIn = new C1.Win.C1Command.C1CommandLink();
            this.clkHZoomOut = new C1.Win.C1Command.C1CommandLink();
            this.clkHZoomValue = new C1.Win.C1Command.C1CommandLink();
            this.clkHZoomIn = new C1.Win.C1Command.C1CommandLink();
            this.clkZoomOut = new C1.Win.C1Command.C1CommandLink();
            this.clkZoomValue = new C1.Win.C1Command.C1CommandLink();
            this.clkZoomIn = new C1.Win.C1Command.C1CommandLink();
            clkTrackZoomOut = new C1.Win.C1Command.C1CommandLink();
            this.ctbZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chdZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // clkTrackZoomOut
            // 
            clkTrackZoomOut.Command = this.cmdTrackZoomOut;
            clkTrackZoomOut.Delimiter = true;
            // 
            // cmdTrackZoomOut
            // 
            this.cmdTrackZoomOut.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdTrackZoomOut.Icon")));
            this.cmdTrackZoomOut.Name = "cmdTrackZoomOut";
            this.cmdTrackZoomOut.Text = "TrackerZoomOut";
            this.cmdTrackZoomOut.UserData = "Res_MouseZoomOut";
            this.cmdTrackZoomOut.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdTrackZoomOut.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdTrackZoomOut_Click);
            // 
            // ctbZoom
            // 
            this.ctbZoom.AccessibleName = "Tool Bar";
            this.ctbZoom.ButtonLookEnforceVert = true;
            this.ctbZoom.CommandHolder = this.chdZoom;
            this.ctbZoom.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            clkTrackZoomOut,
            this.clkTrackZoomIn,
            this.clkProportional,
            this.clkAoutZoom,
            this.clkVZoomOut,
            this.clkVZoomValue,
            this.clkVZoomIn,
            this.clkHZoomOut,
            this.clkHZoomValue,
            this.clkHZoomIn,
            this.clkZoomOut,
            this.clkZoomValue,
            this.clkZoomIn});
            this.ctbZoom.Controls.Add(this.cmbHZoomValue);
            this.ctbZoom.Controls.Add(this.cmbVZoomValue);
            this.ctbZoom.Controls.Add(this.cmbZoomValue);
            this.ctbZoom.CustomizeOptions = ((C1.Win.C1Command.CustomizeOptionsFlags)(0));
            this.ctbZoom.Location = new System.Drawing.Point(0, 0);
            this.ctbZoom.Movable = false;
            this.ctbZoom.Name = "ctbZoom";
            this.ctbZoom.Size = new System.Drawing.Size(537, 24);
            this.ctbZoom.Text = "c1ToolBar1";
            this.ctbZoom.VisualStyleBase = ((C1.Win.C1Command.VisualStyle)(11));
            this.ctbZoom.Wrap = true;
            // 
            // chdZoom
            // 
            this.chdZoom.Commands.Add(this.cmdTrackZoomIn);
            this.chdZoom.Commands.Add(this.cmdTrackZoomOut);
            this.chdZoom.Commands.Add(this.cmdProportional);
            this.chdZoom.Commands.Add(this.cmdAutoZoom);
            this.chdZoom.Commands.Add(this.cmdVZoomIn);
            this.chdZoom.Commands.Add(this.cctVZoomValue);
            this.chdZoom.Commands.Add(this.cmdVZoomOut);
            this.chdZoom.Commands.Add(this.cmdHZoomOut);
            this.chdZoom.Commands.Add(this.cctHZoomValue);
            this.chdZoom.Commands.Add(this.cmdHZoomIn);
            this.chdZoom.Commands.Add(this.cmdZoomOut);
            this.chdZoom.Commands.Add(this.cmdZoomIn);
            this.chdZoom.Commands.Add(this.cctZoomValue);
            this.chdZoom.Owner = this;
            // 
            // cmdTrackZoomIn
            // 
            this.cmdTrackZoomIn.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdTrackZoomIn.Icon")));
            this.cmdTrackZoomIn.Name = "cmdTrackZoomIn";
            this.cmdTrackZoomIn.Text = "TrackerZoomIn";
            this.cmdTrackZoomIn.UserData = "Res_MouseZoomIn";
            this.cmdTrackZoomIn.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdTrackZoomIn.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdTrackZoomIn_Click);
            // 
            // cmdProportional
            // 
            this.cmdProportional.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdProportional.Icon")));
            this.cmdProportional.Name = "cmdProportional";
            this.cmdProportional.Text = "ProportionalZoom";
            this.cmdProportional.UserData = "Res_MagEqual";
            this.cmdProportional.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdProportional.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdProportional_Click);
            // 
            // cmdAutoZoom
            // 
            this.cmdAutoZoom.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdAutoZoom.Icon")));
            this.cmdAutoZoom.Name = "cmdAutoZoom";
            this.cmdAutoZoom.Text = "AutoZoom";
            this.cmdAutoZoom.UserData = "Res_AutoZoom";
            this.cmdAutoZoom.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdAutoZoom.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdAutoZoom_Click);
            // 
            // cmdVZoomIn
            // 
            this.cmdVZoomIn.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdVZoomIn.Icon")));
            this.cmdVZoomIn.Name = "cmdVZoomIn";
            this.cmdVZoomIn.Text = "Vertical+";
            this.cmdVZoomIn.UserData = "Res_VZoomIn";
            this.cmdVZoomIn.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdVZoomIn.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdVZoomIn_Click);
            // 
            // cctVZoomValue
            // 
            this.cctVZoomValue.Control = this.cmbVZoomValue;
            this.cctVZoomValue.Name = "cctVZoomValue";
            this.cctVZoomValue.Text = "VeticalZoom";
            this.cctVZoomValue.UserData = "Res_VZoomValue";
            this.cctVZoomValue.Select += new System.EventHandler(this.OnCommandSelect);
            // 
            // cmbVZoomValue
            // 
            this.cmbVZoomValue.CalculatorResKey = "Res_VZoomValue";
            this.cmbVZoomValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVZoomValue.FormattingEnabled = true;
            this.cmbVZoomValue.Location = new System.Drawing.Point(130, 2);
            this.cmbVZoomValue.Name = "cmbVZoomValue";
            this.cmbVZoomValue.Size = new System.Drawing.Size(92, 20);
            this.cmbVZoomValue.TabIndex = 1;
            this.cmbVZoomValue.TabStop = false;
            this.cmbVZoomValue.SelectedIndexChanged += new System.EventHandler(this.cmbVZoomValue_SelectionChangeCommitted);
            // 
            // cmdVZoomOut
            // 
            this.cmdVZoomOut.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdVZoomOut.Icon")));
            this.cmdVZoomOut.Name = "cmdVZoomOut";
            this.cmdVZoomOut.Text = "VerticalZoomOut";
            this.cmdVZoomOut.UserData = "Res_VZoomOut";
            this.cmdVZoomOut.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdVZoomOut.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdVZoomOut_Click);
            // 
            // cmdHZoomOut
            // 
            this.cmdHZoomOut.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdHZoomOut.Icon")));
            this.cmdHZoomOut.Name = "cmdHZoomOut";
            this.cmdHZoomOut.Text = "HorizontalZoomOut";
            this.cmdHZoomOut.UserData = "Res_HZoomOut";
            this.cmdHZoomOut.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdHZoomOut.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdHZoomOut_Click);
            // 
            // cctHZoomValue
            // 
            this.cctHZoomValue.Control = this.cmbHZoomValue;
            this.cctHZoomValue.HotFrame = ((C1.Win.C1Command.HotFrameEnum)(2));
            this.cctHZoomValue.Name = "cctHZoomValue";
            this.cctHZoomValue.Text = "HorizontalZoom";
            this.cctHZoomValue.UserData = "Res_HZoomValue";
            this.cctHZoomValue.Select += new System.EventHandler(this.OnCommandSelect);
            // 
            // cmbHZoomValue
            // 
            this.cmbHZoomValue.CalculatorResKey = "Res_HZoomValue";
            this.cmbHZoomValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHZoomValue.FormattingEnabled = true;
            this.cmbHZoomValue.Location = new System.Drawing.Point(275, 2);
            this.cmbHZoomValue.Name = "cmbHZoomValue";
            this.cmbHZoomValue.Size = new System.Drawing.Size(92, 20);
            this.cmbHZoomValue.TabIndex = 2;
            this.cmbHZoomValue.TabStop = false;
            this.cmbHZoomValue.SelectedIndexChanged += new System.EventHandler(this.cmbHZoomValue_SelectionChangeCommitted);
            // 
            // cmdHZoomIn
            // 
            this.cmdHZoomIn.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdHZoomIn.Icon")));
            this.cmdHZoomIn.Name = "cmdHZoomIn";
            this.cmdHZoomIn.Text = "HorizontalZoomIn";
            this.cmdHZoomIn.UserData = "Res_HZoomIn";
            this.cmdHZoomIn.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdHZoomIn.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdHZoomIn_Click);
            // 
            // cmdZoomOut
            // 
            this.cmdZoomOut.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdZoomOut.Icon")));
            this.cmdZoomOut.Name = "cmdZoomOut";
            this.cmdZoomOut.UserData = "Res_ZoomOut";
            this.cmdZoomOut.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdZoomOut.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdZoomOut_Click);
            // 
            // cmdZoomIn
            // 
            this.cmdZoomIn.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdZoomIn.Icon")));
            this.cmdZoomIn.Name = "cmdZoomIn";
            this.cmdZoomIn.UserData = "Res_ZoomIn";
            this.cmdZoomIn.Select += new System.EventHandler(this.OnCommandSelect);
            this.cmdZoomIn.Click += new C1.Win.C1Command.ClickEventHandler(this.cmdZoomIn_Click);
            // 
            // cctZoomValue
            // 
            this.cctZoomValue.Control = this.cmbZoomValue;
            this.cctZoomValue.HotFrame = ((C1.Win.C1Command.HotFrameEnum)(2));
            this.cctZoomValue.Name = "cctZoomValue";
            this.cctZoomValue.UserData = "Res_Zoom";
            this.cctZoomValue.Select += new System.EventHandler(this.OnCommandSelect);
            // 
            // cmbZoomValue
            // 
            this.cmbZoomValue.CalculatorResKey = "Res_ZoomValue";
            this.cmbZoomValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZoomValue.FormattingEnabled = true;
            this.cmbZoomValue.Location = new System.Drawing.Point(420, 2);
            this.cmbZoomValue.Name = "cmbZoomValue";
            this.cmbZoomValue.Size = new System.Drawing.Size(92, 20);
            this.cmbZoomValue.TabIndex = 3;
            this.cmbZoomValue.TabStop = false;
            this.cmbZoomValue.SelectedIndexChanged += new System.EventHandler(this.cmbZoomValue_SelectedIndexChanged);
            // 
            // clkTrackZoomIn
            // 
            this.clkTrackZoomIn.Command = this.cmdTrackZoomIn;
            this.clkTrackZoomIn.SortOrder = 1;
            // 
            // clkProportional
            // 
            this.clkProportional.Command = this.cmdProportional;
            this.clkProportional.Delimiter = true;
            this.clkProportional.SortOrder = 2;
            // 
            // clkAoutZoom
            // 
            this.clkAoutZoom.Command = this.cmdAutoZoom;
            this.clkAoutZoom.SortOrder = 3;
            // 
            // clkVZoomOut
            // 
            this.clkVZoomOut.Command = this.cmdVZoomOut;
            this.clkVZoomOut.Delimiter = true;
            this.clkVZoomOut.SortOrder = 4;
            // 
            // clkVZoomValue
            // 
            this.clkVZoomValue.Command = this.cctVZoomValue;
            this.clkVZoomValue.SortOrder = 5;
            // 
            // clkVZoomIn
            // 
            this.clkVZoomIn.Command = this.cmdVZoomIn;
            this.clkVZoomIn.SortOrder = 6;
            this.clkVZoomIn.Text = "新規コマンド";
            // 
            // clkHZoomOut
            // 
            this.clkHZoomOut.Command = this.cmdHZoomOut;
            this.clkHZoomOut.Delimiter = true;
            this.clkHZoomOut.SortOrder = 7;
            // 
            // clkHZoomValue
            // 
            this.clkHZoomValue.Command = this.cctHZoomValue;
            this.clkHZoomValue.SortOrder = 8;
            // 
            // clkHZoomIn
            // 
            this.clkHZoomIn.Command = this.cmdHZoomIn;
            this.clkHZoomIn.SortOrder = 9;
            // 
            // clkZoomOut
            // 
            this.clkZoomOut.Command = this.cmdZoomOut;
            this.clkZoomOut.Delimiter = true;
            this.clkZoomOut.SortOrder = 10;
            // 
            // clkZoomValue
            // 
            this.clkZoomValue.Command = this.cctZoomValue;
            this.clkZoomValue.SortOrder = 11;
            // 
            // clkZoomIn
            // 
            this.clkZoomIn.Command = this.cmdZoomIn;
            this.clkZoomIn.SortOrder = 12;
            // 
            // ZoomToolBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctbZoom);
            this.Name = "ZoomToolBar";
            this.Size = new System.Drawing.Size(578, 27);
            this.ctbZoom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chdZoom)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1Command.C1ToolBar ctbZoom;
        private C1.Win.C1Command.C1CommandHolder chdZoom;
        private C1.Win.C1Command.C1CommandLink clkVZoomIn;
        private C1.Win.C1Command.C1Command cmdVZoomIn;
        private C1.Win.C1Command.C1CommandControl cctVZoomValue;
        private C1.Win.C1Command.C1Command cmdVZoomOut;
        private ZoomValueInputComboBox cmbVZoomValue;
        private C1.Win.C1Command.C1CommandLink clkVZoomValue;
        private C1.Win.C1Command.C1CommandLink clkVZoomOut;
        private C1.Win.C1Command.C1Command cmdTrackZoomIn;
        private C1.Win.C1Command.C1Command cmdTrackZoomOut;
        private C1.Win.C1Command.C1Command cmdProportional;
        private C1.Win.C1Command.C1Command cmdAutoZoom;
        private C1.Win.C1Command.C1CommandLink clkTrackZoomIn;
        private C1.Win.C1Command.C1CommandLink clkProportional;
        private C1.Win.C1Command.C1CommandLink clkAoutZoom;
        private C1.Win.C1Command.C1Command cmdHZoomOut;
        private C1.Win.C1Command.C1CommandControl cctHZoomValue;
        private C1.Win.C1Command.C1Command cmdHZoomIn;
        private ZoomValueInputComboBox cmbHZoomValue;
        private C1.Win.C1Command.C1CommandLink clkHZoomOut;
        private C1.Win.C1Command.C1CommandLink clkHZoomValue;
        private C1.Win.C1Command.C1CommandLink clkHZoomIn;
        private C1.Win.C1Command.C1Command cmdZoomOut;
        private C1.Win.C1Command.C1Command cmdZoomIn;
        private C1.Win.C1Command.C1CommandLink clkZoomOut;
        private C1.Win.C1Command.C1CommandLink clkZoomIn;
        private C1.Win.C1Command.C1CommandControl cctZoomValue;
        private ZoomValueInputComboBox cmbZoomValue;
        private C1.Win.C1Command.C1CommandLink clkZoomValue;
    }
}
