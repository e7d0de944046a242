/*
 * A condition editor that pairs a threshold input with a peak/valley radio selector. InitData
 * fills the threshold from the condition's CheckThreshold and the selector from its
 * PeakValleyCond.CheckJudgmentOrder. A text change in the threshold input or a selection change in
 * the selector is routed to CondChange, which re-raises it as CondChangeEvent so that a hosting
 * view can react to any edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem;
using Brasanor.Selrazo.Tims.SysCond;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.XAxisPitch
{
	using Point = System.Drawing.Point;
	/// <summary>
	/// サンプル数・サンプルピッチパラメータ画面
	/// </summary>
	public class CtlXAxisPitchCond : UserControl
	{
		#region Event

		/// <summary>
		/// 条件が変更されたときに発生するイベントです。
		/// </summary>
		[Category("TimsEvent")]
		[Description("条件が変更されたときに発生するイベントです。")]
		public event EventHandler<EventArgs> CondChangeEvent;

		#endregion

		private IContainer components;
		private Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel ctlThreshold;
		private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PeakValley.CtlPeakValleyRadioButton ctlPeakValleyRadioButton;

		public CtlXAxisPitchCond()
		{
			// Creates both child controls and wires their change events, so InitData can be called
			// as soon as the constructor returns.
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
			this.ctlThreshold = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputDoubleLabel();
			this.ctlPeakValleyRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PeakValley.CtlPeakValleyRadioButton();
			this.SuspendLayout();
			# region ctlThreshold
			this.ctlThreshold.CalculatorResKey = "Res_Threshold";
			this.ctlThreshold.LabelResKey = "Res_Threshold";
			this.ctlThreshold.LabelText = "**[E_Init]Res_Threshold**";
			this.ctlThreshold.Location = new Point(4, 4);
			this.ctlThreshold.MinimumSize = new Size(0, 34);
			this.ctlThreshold.Name = "ctlThreshold";
			this.ctlThreshold.Size = new Size(146, 38);
			this.ctlThreshold.TabIndex = 0;
			this.ctlThreshold.TabStop = false;
			this.ctlThreshold.TextChange += new EventHandler<EventArgs>(this.CondChange);
			# endregion
			# region ctlPeakValleyRadioButton
			this.ctlPeakValleyRadioButton.Location = new Point(4, 48);
			this.ctlPeakValleyRadioButton.Name = "ctlPeakValleyRadioButton";
			this.ctlPeakValleyRadioButton.Size = new Size(146, 66);
			this.ctlPeakValleyRadioButton.TabIndex = 1;
			this.ctlPeakValleyRadioButton.VerticalEnabled = false;
			this.ctlPeakValleyRadioButton.SelectedChanged += new EventHandler(this.CondChange);
			#endregion
			# region UserControl
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.ctlPeakValleyRadioButton);
			this.Controls.Add(this.ctlThreshold);
			this.Location = new Point(1, 1);
			this.Name = "CtlXAxisPitchCond";
			this.Size = new Size(156, 120);
			this.ResumeLayout(false);
			# endregion
		}

		/// <summary>
		/// データ初期化
		/// </summary>
		/// <param name="oXAxisPitchCond"></param>
		public void InitData(XAxisPitchCond oXAxisPitchCond)
		{
			// しきい値
			this.ctlThreshold.InitData(oXAxisPitchCond.CheckThreshold);

			// 山・谷選択
			this.ctlPeakValleyRadioButton.InitData(oXAxisPitchCond.PeakValleyCond.CheckJudgmentOrder);
		}

		/// <summary>
		/// 格納アイテム変更時イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CondChange(object sender, EventArgs e)
		{
			// With no subscribers the edit is silently ignored; the sender passed on is the child
			// control that changed, not this control.
			if (null != this.CondChangeEvent)
			{
				this.CondChangeEvent(sender, e);
			}
		}
	}
}
