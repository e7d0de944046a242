namespace Brasanor.Selrazo.Tims.ContAna.CalcManualInput
{
	partial class FrmCalcManualInput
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

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.ccdSmartToolBar = new C1.Win.C1Command.C1CommandDock();
			this.spcDisplayLeftArea = new System.Windows.Forms.SplitContainer();
			this.spcCalcManualInput = new System.Windows.Forms.SplitContainer();
			this.spcDisplayRightArea = new System.Windows.Forms.SplitContainer();
			this.lblComments = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputString();
			this.sspCalcManualInput = new System.Windows.Forms.StatusStrip();
			this.sslComment = new System.Windows.Forms.ToolStripStatusLabel();
			this.sslCursorPosition = new System.Windows.Forms.ToolStripStatusLabel();
			this.sslCalcPointCount = new System.Windows.Forms.ToolStripStatusLabel();
			( ( System.ComponentModel.ISupportInitialize )( this.ccdSmartToolBar ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.spcDisplayLeftArea ) ).BeginInit();
			this.spcDisplayLeftArea.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.spcCalcManualInput ) ).BeginInit();
			this.spcCalcManualInput.Panel1.SuspendLayout();
			this.spcCalcManualInput.Panel2.SuspendLayout();
			this.spcCalcManualInput.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.spcDisplayRightArea ) ).BeginInit();
			this.spcDisplayRightArea.Panel2.SuspendLayout();
			this.spcDisplayRightArea.SuspendLayout();
			this.sspCalcManualInput.SuspendLayout();
			this.SuspendLayout();
			// 
			// ccdSmartToolBar
			// 
			this.ccdSmartToolBar.AutoDockBottom = false;
			this.ccdSmartToolBar.AutoDockLeft = false;
			this.ccdSmartToolBar.AutoDockRight = false;
			this.ccdSmartToolBar.AutoDockTop = false;
			this.ccdSmartToolBar.AutoSize = false;
			this.ccdSmartToolBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ccdSmartToolBar.Id = 1;
			this.ccdSmartToolBar.Location = new System.Drawing.Point( 0, 0 );
			this.ccdSmartToolBar.Name = "ccdSmartToolBar";
			this.ccdSmartToolBar.Size = new System.Drawing.Size( 1016, 27 );
			// 
			// spcDisplayLeftArea
			// 
			this.spcDisplayLeftArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spcDisplayLeftArea.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.spcDisplayLeftArea.IsSplitterFixed = true;
			this.spcDisplayLeftArea.Location = new System.Drawing.Point( 0, 0 );
			this.spcDisplayLeftArea.Name = "spcDisplayLeftArea";
			this.spcDisplayLeftArea.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// spcDisplayLeftArea.Panel1
			// 
			this.spcDisplayLeftArea.Panel1.SizeChanged += new System.EventHandler( this.OnDataDisplayAreaSizeChanged );
			this.spcDisplayLeftArea.Panel1MinSize = 350;
			this.spcDisplayLeftArea.Panel2MinSize = 150;
			this.spcDisplayLeftArea.Size = new System.Drawing.Size( 700, 685 );
			this.spcDisplayLeftArea.SplitterDistance = 514;
			this.spcDisplayLeftArea.SplitterWidth = 2;
			this.spcDisplayLeftArea.TabIndex = 1;
			// 
			// spcCalcManualInput
			// 
			this.spcCalcManualInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spcCalcManualInput.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.spcCalcManualInput.IsSplitterFixed = true;
			this.spcCalcManualInput.Location = new System.Drawing.Point( 0, 27 );
			this.spcCalcManualInput.Name = "spcCalcManualInput";
			// 
			// spcCalcManualInput.Panel1
			// 
			this.spcCalcManualInput.Panel1.Controls.Add( this.spcDisplayLeftArea );
			this.spcCalcManualInput.Panel1MinSize = 350;
			// 
			// spcCalcManualInput.Panel2
			// 
			this.spcCalcManualInput.Panel2.Controls.Add( this.spcDisplayRightArea );
			this.spcCalcManualInput.Panel2MinSize = 145;
			this.spcCalcManualInput.Size = new System.Drawing.Size( 1016, 685 );
			this.spcCalcManualInput.SplitterDistance = 700;
			this.spcCalcManualInput.SplitterWidth = 2;
			this.spcCalcManualInput.TabIndex = 0;
			// 
			// spcDisplayRightArea
			// 
			this.spcDisplayRightArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spcDisplayRightArea.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.spcDisplayRightArea.IsSplitterFixed = true;
			this.spcDisplayRightArea.Location = new System.Drawing.Point( 0, 0 );
			this.spcDisplayRightArea.Name = "spcDisplayRightArea";
			this.spcDisplayRightArea.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.spcDisplayRightArea.Panel1MinSize = 300;
			// 
			// spcDisplayRightArea.Panel2
			// 
			this.spcDisplayRightArea.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.spcDisplayRightArea.Panel2.Controls.Add( this.lblComments );
			this.spcDisplayRightArea.Panel2MinSize = 100;
			this.spcDisplayRightArea.Size = new System.Drawing.Size( 314, 685 );
			this.spcDisplayRightArea.SplitterDistance = 514;
			this.spcDisplayRightArea.SplitterWidth = 2;
			this.spcDisplayRightArea.TabIndex = 0;
			// 
			// lblComments
			// 
			this.lblComments.BackColor = System.Drawing.SystemColors.Window;
			this.lblComments.CanResizeHeight = false;
			this.lblComments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblComments.Location = new System.Drawing.Point( 0, 0 );
			this.lblComments.Multiline = true;
			this.lblComments.Name = "lblComments";
			this.lblComments.ReadOnly = true;
			this.lblComments.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.lblComments.Size = new System.Drawing.Size( 314, 169 );
			this.lblComments.TabIndex = 0;
			// 
			// sspCalcManualInput
			// 
			this.sspCalcManualInput.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.sslComment,
				this.sslCursorPosition,
				this.sslCalcPointCount} );
			this.sspCalcManualInput.Location = new System.Drawing.Point( 0, 712 );
			this.sspCalcManualInput.Name = "sspCalcManualInput";
			this.sspCalcManualInput.Size = new System.Drawing.Size( 1016, 22 );
			this.sspCalcManualInput.SizingGrip = false;
			this.sspCalcManualInput.TabIndex = 0;
			this.sspCalcManualInput.Text = "statusStrip1";
			// 
			// sslComment
			// 
			this.sslComment.AutoSize = false;
			this.sslComment.Name = "sslComment";
			this.sslComment.Size = new System.Drawing.Size( 600, 17 );
			this.sslComment.Text = "Comments about menu functions";
			this.sslComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sslCursorPosition
			// 
			this.sslCursorPosition.AutoSize = false;
			this.sslCursorPosition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.sslCursorPosition.Name = "sslCursorPosition";
			this.sslCursorPosition.Size = new System.Drawing.Size( 220, 17 );
			this.sslCursorPosition.Text = "(X:-9999.9999999inch,Z:-9999.9999999inch)";
			this.sslCursorPosition.MouseUp += new System.Windows.Forms.MouseEventHandler( this.sslCursorPosition_MouseUp );
			// 
			// sslCalcPointCount
			// 
			this.sslCalcPointCount.AutoSize = false;
			this.sslCalcPointCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.sslCalcPointCount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.sslCalcPointCount.Name = "sslCalcPointCount";
			this.sslCalcPointCount.Size = new System.Drawing.Size( 67, 17 );
			this.sslCalcPointCount.Text = "No=999,999";
			this.sslCalcPointCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FrmCalcManualInput
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size( 1016, 734 );
			this.Controls.Add( this.spcCalcManualInput );
			this.Controls.Add( this.sspCalcManualInput );
			this.Controls.Add( this.ccdSmartToolBar );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.Name = "FrmCalcManualInput";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FrmCalcManualInput_FormClosing );
			this.Load += new System.EventHandler( this.FrmCalcManualInput_Load );
			this.SizeChanged += new System.EventHandler( this.FrmCalcManualInput_SizeChanged );
			( ( System.ComponentModel.ISupportInitialize )( this.ccdSmartToolBar ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.spcDisplayLeftArea ) ).EndInit();
			this.spcDisplayLeftArea.ResumeLayout( false );
			this.spcCalcManualInput.Panel1.ResumeLayout( false );
			this.spcCalcManualInput.Panel2.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize )( this.spcCalcManualInput ) ).EndInit();
			this.spcCalcManualInput.ResumeLayout( false );
			this.spcDisplayRightArea.Panel2.ResumeLayout( false );
			this.spcDisplayRightArea.Panel2.PerformLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.spcDisplayRightArea ) ).EndInit();
			this.spcDisplayRightArea.ResumeLayout( false );
			this.sspCalcManualInput.ResumeLayout( false );
			this.sspCalcManualInput.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private C1.Win.C1Command.C1CommandDock ccdSmartToolBar;
		private System.Windows.Forms.SplitContainer spcDisplayLeftArea;
		private System.Windows.Forms.SplitContainer spcCalcManualInput;
		private System.Windows.Forms.SplitContainer spcDisplayRightArea;
		private System.Windows.Forms.StatusStrip sspCalcManualInput;
		private System.Windows.Forms.ToolStripStatusLabel sslComment;
		private System.Windows.Forms.ToolStripStatusLabel sslCursorPosition;
		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputString lblComments;
		private System.Windows.Forms.ToolStripStatusLabel sslCalcPointCount;
	}
}
