namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.ToolBar
{
    partial class NomDataEditToolBar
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
            if (disposing && ( components != null ))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( NomDataEditToolBar ) );
            this.ctbNomDataEdit = new C1.Win.C1Command.C1ToolBar();
            this.chdNomDataEditToolBar = new C1.Win.C1Command.C1CommandHolder();
            this.cmdPermissionLineOnOff = new C1.Win.C1Command.C1Command();
            this.cmdGridOnOff = new C1.Win.C1Command.C1Command();
            this.clkZoom = new C1.Win.C1Command.C1CommandLink();
            this.clkPermissionLineOnOff = new C1.Win.C1Command.C1CommandLink();
            this.clkGridOnOff = new C1.Win.C1Command.C1CommandLink();
            this.cctZoom = new C1.Win.C1Command.C1CommandControl();
            this.cmbZoom = new Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl.ZoomValueInputComboBox();
            this.ctbNomDataEdit.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.chdNomDataEditToolBar ) ).BeginInit();
            this.SuspendLayout();
            // 
            // ctbNomDataEdit
            // 
            this.ctbNomDataEdit.AccessibleName = "Tool Bar";
            this.ctbNomDataEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctbNomDataEdit.ButtonLookEnforceHorz = true;
            this.ctbNomDataEdit.CommandHolder = this.chdNomDataEditToolBar;
            this.ctbNomDataEdit.CommandLinks.AddRange( new C1.Win.C1Command.C1CommandLink[] {
            this.clkZoom,
            this.clkPermissionLineOnOff,
            this.clkGridOnOff} );
            this.ctbNomDataEdit.Controls.Add( this.cmbZoom );
            this.ctbNomDataEdit.CustomizeOptions = C1.Win.C1Command.CustomizeOptionsFlags.None;
            this.ctbNomDataEdit.Location = new System.Drawing.Point( 0, 0 );
            this.ctbNomDataEdit.Margin = new System.Windows.Forms.Padding( 0 );
            this.ctbNomDataEdit.Movable = false;
            this.ctbNomDataEdit.Name = "ctbNomDataEdit";
            this.ctbNomDataEdit.Size = new System.Drawing.Size( 154, 24 );
            this.ctbNomDataEdit.Text = "c1ToolBar1";
            this.ctbNomDataEdit.VisualStyleBase = (C1.Win.C1Command.VisualStyle)11;
            // 
            // chdNomDataEditToolBar
            // 
            this.chdNomDataEditToolBar.Commands.Add( this.cctZoom );
            this.chdNomDataEditToolBar.Commands.Add( this.cmdPermissionLineOnOff );
            this.chdNomDataEditToolBar.Commands.Add( this.cmdGridOnOff );
            this.chdNomDataEditToolBar.Owner = this;
            // 
            // cmdPermissionLineOnOff
            // 
            this.cmdPermissionLineOnOff.Icon = ( (System.Drawing.Icon)( resources.GetObject( "cmdPermissionLineOnOff.Icon" ) ) );
            this.cmdPermissionLineOnOff.Name = "cmdPermissionLineOnOff";
            this.cmdPermissionLineOnOff.UserData = "Res_PermisssionLineOnOff";
            this.cmdPermissionLineOnOff.Click += new C1.Win.C1Command.ClickEventHandler( this.cmdPermissionLineOnOff_Click );
            // 
            // cmdGridOnOff
            // 
            this.cmdGridOnOff.Icon = ( (System.Drawing.Icon)( resources.GetObject( "cmdGridOnOff.Icon" ) ) );
            this.cmdGridOnOff.Name = "cmdGridOnOff";
            this.cmdGridOnOff.UserData = "Res_GridDisplay";
            this.cmdGridOnOff.Click += new C1.Win.C1Command.ClickEventHandler( this.cmdGridOnOff_Click );
            // 
            // clkZoom
            // 
            this.clkZoom.Command = this.cctZoom;
            this.clkZoom.Delimiter = true;
            // 
            // clkPermissionLineOnOff
            // 
            this.clkPermissionLineOnOff.Command = this.cmdPermissionLineOnOff;
            this.clkPermissionLineOnOff.Delimiter = true;
            this.clkPermissionLineOnOff.SortOrder = 1;
            // 
            // clkGridOnOff
            // 
            this.clkGridOnOff.Command = this.cmdGridOnOff;
            this.clkGridOnOff.Delimiter = true;
            this.clkGridOnOff.SortOrder = 2;
            // 
            // cctZoom
            // 
            this.cctZoom.Control = this.cmbZoom;
            this.cctZoom.Name = "cctZoom";
            this.cctZoom.UserData = "Res_PermissionLineZoom";
            // 
            // cmbZoom
            // 
            this.cmbZoom.CalculatorResKey = null;
            this.cmbZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZoom.FormattingEnabled = true;
            this.cmbZoom.Location = new System.Drawing.Point( 4, 2 );
            this.cmbZoom.Name = "cmbZoom";
            this.cmbZoom.Size = new System.Drawing.Size( 95, 20 );
            this.cmbZoom.TabIndex = 1;
            this.cmbZoom.TabStop = false;
            this.cmbZoom.SelectedIndexChanged += new System.EventHandler( this.cmbZoom_SelectionChangeCommitted );
            // 
            // NomDataEditToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this.ctbNomDataEdit );
            this.Name = "NomDataEditToolBar";
            this.Size = new System.Drawing.Size( 600, 24 );
            this.ctbNomDataEdit.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.chdNomDataEditToolBar ) ).EndInit();
            this.ResumeLayout( false );

        }

        #endregion


        private C1.Win.C1Command.C1ToolBar ctbNomDataEdit;
        private C1.Win.C1Command.C1CommandHolder chdNomDataEditToolBar;
        private C1.Win.C1Command.C1CommandControl cctZoom;
        private C1.Win.C1Command.C1CommandLink clkPermissionLineOnOff;
        private C1.Win.C1Command.C1CommandLink clkZoom;
        private ContAnaFrame.ZoomControl.ZoomValueInputComboBox cmbZoom;
        private C1.Win.C1Command.C1Command cmdPermissionLineOnOff;
        private C1.Win.C1Command.C1Command cmdGridOnOff;
        private C1.Win.C1Command.C1CommandLink clkGridOnOff;
    }
}
