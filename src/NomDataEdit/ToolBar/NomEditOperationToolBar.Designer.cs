namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.ToolBar
{
    partial class NomEditOperationToolBar
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( NomEditOperationToolBar ) );
            this.tlbOperations = new C1.Win.C1Command.C1ToolBar();
            this.chdOperations = new C1.Win.C1Command.C1CommandHolder();
            this.cmdCreateSegment = new C1.Win.C1Command.C1Command();
            this.cmdDeleteSegment = new C1.Win.C1Command.C1Command();
            this.cmdXMirror = new C1.Win.C1Command.C1Command();
            this.cmdZMirror = new C1.Win.C1Command.C1Command();
            this.cmdDataZoom = new C1.Win.C1Command.C1Command();
            this.cmdCalcNormalVectors = new C1.Win.C1Command.C1Command();
            this.cmdNormalInvert = new C1.Win.C1Command.C1Command();
            this.cmdDataThinOut = new C1.Win.C1Command.C1Command();
            this.clkCreateSegment = new C1.Win.C1Command.C1CommandLink();
            this.clkDeleteSegment = new C1.Win.C1Command.C1CommandLink();
            this.clkXMirror = new C1.Win.C1Command.C1CommandLink();
            this.clkZMirror = new C1.Win.C1Command.C1CommandLink();
            this.clkDataZoom = new C1.Win.C1Command.C1CommandLink();
            this.clkDataThinOut = new C1.Win.C1Command.C1CommandLink();
            this.clkNormalInvert = new C1.Win.C1Command.C1CommandLink();
            this.clkCalcNormalVectors = new C1.Win.C1Command.C1CommandLink();
            ( (System.ComponentModel.ISupportInitialize)( this.chdOperations ) ).BeginInit();
            this.SuspendLayout();
            // 
            // tlbOperations
            // 
            this.tlbOperations.AccessibleName = "Tool Bar";
            this.tlbOperations.Border.RightEdge = false;
            this.tlbOperations.ButtonLookEnforceHorz = true;
            this.tlbOperations.CausesValidation = false;
            this.tlbOperations.CommandHolder = this.chdOperations;
            this.tlbOperations.CommandLinks.AddRange( new C1.Win.C1Command.C1CommandLink[] {
            this.clkCreateSegment,
            this.clkDeleteSegment,
            this.clkXMirror,
            this.clkZMirror,
            this.clkDataZoom,
            this.clkDataThinOut,
            this.clkNormalInvert,
            this.clkCalcNormalVectors} );
            this.tlbOperations.CustomizeOptions = C1.Win.C1Command.CustomizeOptionsFlags.None;
            this.tlbOperations.Location = new System.Drawing.Point( 0, 0 );
            this.tlbOperations.Name = "tlbOperations";
            this.tlbOperations.Size = new System.Drawing.Size( 201, 24 );
            this.tlbOperations.Text = "c1ToolBar1";
            this.tlbOperations.VisualStyleBase = (C1.Win.C1Command.VisualStyle)11;
            // 
            // chdOperations
            // 
            this.chdOperations.Commands.Add( this.cmdCreateSegment );
            this.chdOperations.Commands.Add( this.cmdDeleteSegment );
            this.chdOperations.Commands.Add( this.cmdXMirror );
            this.chdOperations.Commands.Add( this.cmdZMirror );
            this.chdOperations.Commands.Add( this.cmdDataZoom );
            this.chdOperations.Commands.Add( this.cmdCalcNormalVectors );
            this.chdOperations.Commands.Add( this.cmdNormalInvert );
            this.chdOperations.Commands.Add( this.cmdDataThinOut );
            this.chdOperations.Owner = this;
            // 
            // cmdCreateSegment
            // 
            this.cmdCreateSegment.Icon = ( (System.Drawing.Icon)( resources.GetObject( "cmdCreateSegment.Icon" ) ) );
            this.cmdCreateSegment.Name = "cmdCreateSegment";
            this.cmdCreateSegment.UserData = "Res_CreateSegment";
            this.cmdCreateSegment.Click += new C1.Win.C1Command.ClickEventHandler( this.cmdCreateSegment_Click );
            // 
            // cmdDeleteSegment
            // 
            this.cmdDeleteSegment.Icon = ( (System.Drawing.Icon)( resources.GetObject( "cmdDeleteSegment.Icon" ) ) );
            this.cmdDeleteSegment.Name = "cmdDeleteSegment";
            this.cmdDeleteSegment.UserData = "Res_DeleteSegment";
            this.cmdDeleteSegment.Click += new C1.Win.C1Command.ClickEventHandler( this.cmdDeleteSegment_Click );
            // 
            // cmdXMirror
            // 
            this.cmdXMirror.Icon = ( (System.Drawing.Icon)( resources.GetObject( "cmdXMirror.Icon" ) ) );
            this.cmdXMirror.Name = "cmdXMirror";
            this.cmdXMirror.UserData = "Res_DataXMirror";
            this.cmdXMirror.Click += new C1.Win.C1Command.ClickEventHandler( this.cmdXMirror_Click );
            // 
            // cmdZMirror
            // 
            this.cmdZMirror.Icon = ( (System.Drawing.Icon)( resources.GetObject( "cmdZMirror.Icon" ) ) );
            this.cmdZMirror.Name = "cmdZMirror";
            this.cmdZMirror.UserData = "Res_DataZMirror";
            this.cmdZMirror.Click += new C1.Win.C1Command.ClickEventHandler( this.cmdZMirror_Click );
            // 
            // cmdDataZoom
            // 
            this.cmdDataZoom.Icon = ( (System.Drawing.Icon)( resources.GetObject( "cmdDataZoom.Icon" ) ) );
            this.cmdDataZoom.Name = "cmdDataZoom";
            this.cmdDataZoom.UserData = "Res_DataScale";
            this.cmdDataZoom.Click += new C1.Win.C1Command.ClickEventHandler( this.cmdDataZoom_Click );
            // 
            // cmdCalcNormalVectors
            // 
            this.cmdCalcNormalVectors.Icon = ( (System.Drawing.Icon)( resources.GetObject( "cmdCalcNormalVectors.Icon" ) ) );
            this.cmdCalcNormalVectors.Name = "cmdCalcNormalVectors";
            this.cmdCalcNormalVectors.UserData = "Res_CalcNormalVector";
            this.cmdCalcNormalVectors.Click += new C1.Win.C1Command.ClickEventHandler( this.cmdCalcNormalVectors_Click );
            // 
            // cmdNormalInvert
            // 
            this.cmdNormalInvert.Icon = ( (System.Drawing.Icon)( resources.GetObject( "cmdNormalInvert.Icon" ) ) );
            this.cmdNormalInvert.Name = "cmdNormalInvert";
            this.cmdNormalInvert.UserData = "Res_InvertNormalVector";
            this.cmdNormalInvert.Click += new C1.Win.C1Command.ClickEventHandler( this.cmdNormalInvert_Click );
            // 
            // cmdDataThinOut
            // 
            this.cmdDataThinOut.Icon = ( (System.Drawing.Icon)( resources.GetObject( "cmdDataThinOut.Icon" ) ) );
            this.cmdDataThinOut.Name = "cmdDataThinOut";
            this.cmdDataThinOut.UserData = "Res_DataThinOut";
            this.cmdDataThinOut.Click += new C1.Win.C1Command.ClickEventHandler( this.cmdDataThinOut_Click );
            // 
            // clkCreateSegment
            // 
            this.clkCreateSegment.Command = this.cmdCreateSegment;
            this.clkCreateSegment.Delimiter = true;
            this.clkCreateSegment.Text = "新規コマンド";
            // 
            // clkDeleteSegment
            // 
            this.clkDeleteSegment.Command = this.cmdDeleteSegment;
            this.clkDeleteSegment.SortOrder = 1;
            // 
            // clkXMirror
            // 
            this.clkXMirror.Command = this.cmdXMirror;
            this.clkXMirror.Delimiter = true;
            this.clkXMirror.SortOrder = 2;
            // 
            // clkZMirror
            // 
            this.clkZMirror.Command = this.cmdZMirror;
            this.clkZMirror.SortOrder = 3;
            // 
            // clkDataZoom
            // 
            this.clkDataZoom.Command = this.cmdDataZoom;
            this.clkDataZoom.SortOrder = 4;
            // 
            // clkDataThinOut
            // 
            this.clkDataThinOut.Command = this.cmdDataThinOut;
            this.clkDataThinOut.SortOrder = 5;
            // 
            // clkNormalInvert
            // 
            this.clkNormalInvert.Command = this.cmdNormalInvert;
            this.clkNormalInvert.Delimiter = true;
            this.clkNormalInvert.SortOrder = 6;
            // 
            // clkCalcNormalVectors
            // 
            this.clkCalcNormalVectors.Command = this.cmdCalcNormalVectors;
            this.clkCalcNormalVectors.SortOrder = 7;
            // 
            // NomEditOperationToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this.tlbOperations );
            this.Name = "NomEditOperationToolBar";
            this.Size = new System.Drawing.Size( 413, 26 );
            ( (System.ComponentModel.ISupportInitialize)( this.chdOperations ) ).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private C1.Win.C1Command.C1ToolBar tlbOperations;
        private C1.Win.C1Command.C1CommandHolder chdOperations;
        private C1.Win.C1Command.C1CommandLink clkCreateSegment;    // 新規命令
        private C1.Win.C1Command.C1Command cmdCreateSegment;        // 新規命令
        private C1.Win.C1Command.C1Command cmdDeleteSegment;        // 削除命令
        private C1.Win.C1Command.C1CommandLink clkDeleteSegment;    // 削除命令
        private C1.Win.C1Command.C1Command cmdXMirror;              // ミラー命令
        private C1.Win.C1Command.C1Command cmdZMirror;              // ZMirrorCommand
        private C1.Win.C1Command.C1Command cmdNormalInvert;         // 法線反転命令
        private C1.Win.C1Command.C1Command cmdDataZoom;             // データ拡大縮小命令
        private C1.Win.C1Command.C1CommandLink clkXMirror;          // ミラー命令
        private C1.Win.C1Command.C1CommandLink clkZMirror;          // ZMirror命令
        private C1.Win.C1Command.C1CommandLink clkNormalInvert;     // 法線反転命令
        private C1.Win.C1Command.C1CommandLink clkDataZoom;         // データ拡大縮小命令
        private C1.Win.C1Command.C1Command cmdCalcNormalVectors;    // 法線計算命令
        private C1.Win.C1Command.C1Command cmdDataThinOut;
        private C1.Win.C1Command.C1CommandLink clkDataThinOut;
        private C1.Win.C1Command.C1CommandLink clkCalcNormalVectors; // 法線計算命令


    }
}
