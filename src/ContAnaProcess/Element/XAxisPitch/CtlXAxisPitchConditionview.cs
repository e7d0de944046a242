/*
 * A condition view that hosts the same threshold and peak/valley editor inside a CtlConditionview.
 * It subscribes to the editor's CondChangeEvent so that every threshold or selection edit ends in
 * the parameterless OnUpdateCondition call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.XAxisPitch
{
	/// <summary>
	/// X軸ピッチ(サンプルピッチ幅)パラメータ画面
	/// </summary>
	public class CtlXAxisPitchConditionview : CtlConditionview
	{
		private IContainer components;
		private CtlXAxisPitchCond ctlXAxisPitchCond;

		public CtlXAxisPitchConditionview()
			: base()
		{
			InitializeComponent();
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
		/// デザイナ初期化関数(非表示にすることを推奨します)
		/// </summary>
		private void InitializeComponent()
		{
			this.ctlXAxisPitchCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.XAxisPitch.CtlXAxisPitchCond();
			this.SuspendLayout();
			// 
			// ctlXAxisPitchCond
			// 
			this.ctlXAxisPitchCond.Location = new System.Drawing.Point(0, 0);
			this.ctlXAxisPitchCond.Name = "ctlXAxisPitchCond";
			this.ctlXAxisPitchCond.Size = new System.Drawing.Size(155, 128);
			this.ctlXAxisPitchCond.TabIndex = 0;
			this.ctlXAxisPitchCond.TabStop = false;
			this.ctlXAxisPitchCond.CondChangeEvent += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
			// 
			// CtlXAxisPitchConditionview
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.ctlXAxisPitchCond);
			this.Name = "CtlXAxisPitchConditionview";
			this.Size = new System.Drawing.Size(155, 119);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// データ初期化
		/// </summary>
		/// <param name="oXAxisPitchCond"></param>
		public void InitData(XAxisPitchCond oXAxisPitchCond)
		{
			// Loading the data may itself raise change events from the child controls, which would
			// reach OnUpdateCondition during initialisation.
			this.ctlXAxisPitchCond.InitData(oXAxisPitchCond);
		}

		/// <summary>
		/// パラメーター変更時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnUpdateCondition(object sender, EventArgs e)
		{
			// Discards the sender and arguments from the child editor and calls the parameterless
			// OnUpdateCondition overload.
			this.OnUpdateCondition();
		}
	}
}
