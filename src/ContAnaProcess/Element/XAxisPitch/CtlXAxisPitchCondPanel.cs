/*
 * A condition panel that hosts one CtlXAxisPitchCond within the CondPanelBase framework and passes
 * the condition object to it in InitData. The panel does not subscribe to the child's
 * CondChangeEvent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.XAxisPitch
{
	/// <summary>
	/// X軸ピッチ(サンプルピッチ幅)パラメータ画面
	/// </summary>
	public class CtlXAxisPitchCondPanel : CondPanelBase
	{
		private IContainer components;
		private CtlXAxisPitchCond ctlXAxisPitchCond;

		public CtlXAxisPitchCondPanel()
			: base()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 初期化関数(非表示にすることを推奨します)
		/// </summary>
		private void InitializeComponent()
		{
			this.ctlXAxisPitchCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.XAxisPitch.CtlXAxisPitchCond();
			this.SuspendLayout();
			// 
			// ctlXAxisPitchCond
			// 
			this.ctlXAxisPitchCond.Location = new System.Drawing.Point(4, 4);
			this.ctlXAxisPitchCond.Name = "ctlXAxisPitchCond";
			this.ctlXAxisPitchCond.Size = new System.Drawing.Size(239, 164);
			this.ctlXAxisPitchCond.TabIndex = 0;
			// 
			// CtlXAxisPitchCondPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.ctlXAxisPitchCond);
			this.Name = "CtlXAxisPitchCondPanel";
			this.Size = new System.Drawing.Size(338, 240);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="obj"></param>
		public void InitData(XAxisPitchCond obj)
		{
			// The child reads CheckThreshold and PeakValleyCond from obj directly, so obj and its
			// PeakValleyCond must be non-null.
			this.ctlXAxisPitchCond.InitData(obj);
		}

		/// <summary>
		/// 適用ボタンを押したときの動作です。
		/// </summary>
		public override void ApplyData()
		{
		}
	}
}
