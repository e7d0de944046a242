/*
 * Lays out five child condition controls and, in InitData, hands each one its part of a
 * CircleCalcCond. The two radio-button controls get only the CheckType of their sub-condition,
 * while the abnormal-remove, max/min and auto-expansion controls get whole sub-condition objects.
 * ApplyData is empty and obj is not stored, so this control keeps no state of its own between
 * calls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.Connection;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle {
		/// <summary>
		/// 円計算条件ユーザーコントロール
		/// </summary>
		public class CtlCircleCalcCond : CtlCircleCalcCondBase {
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CtlCircleCalcCond() {
				InitializeComponent();
		}

		/// <summary>
		/// 表示データ初期化
		/// </summary>
		/// <param name="obj">円計算設定情報クラス</param>
		public override void InitData(CircleCalcCond obj) {
				// obj and each sub-condition it dereferences must be non-null. A null throws here,
				// and the child controls after that point are left uninitialized.
				ctlCircleGeometricRadioButton.InitData(obj.CircleGeometricCond.CheckType);
				// The calculation-method control is still initialized, even though the designer
				// makes it invisible and takes it out of the tab order.
				ctlCircleCalcMethodRadioButton.InitData(obj.CircleCalcMethodCond.CheckType);
				ctlAbnormalRemoveCond.InitData(obj.AbnormalRemoveCond);
				ctlMaxMinCond.InitData(obj.MaxMinCond);
				ctlAutoExpansionCond.InitData(obj.AutoExpansionCond);
		}

		/// <summary>
		/// 表示データ反映
		/// </summary>
		public override void ApplyData() {
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing) {
				if (disposing && (components != null)) {
						components.Dispose();
				}
				// Base disposal runs whether or not disposing is true.
				base.Dispose(disposing);
		}

		// ############################## イベントメソッド ##############################

		// ############################## privateメソッド ##############################
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.ctlAutoExpansionCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AutoExpansion.CtlAutoExpansionCond();
			this.ctlMaxMinCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MaxMin.CtlMaxMinCond();
			this.ctlAbnormalRemoveCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove.CtlAbnormalRemoveCond();
			this.ctlCircleCalcMethodRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleCalcMethod.CtlCircleCalcMethodRadioButton();
			this.ctlCircleGeometricRadioButton = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleGeometric.CtlCircleGeometricRadioButton();
			this.SuspendLayout();
			// 
			// ctlAutoExpansionCond
			// 
			this.ctlAutoExpansionCond.Location = new System.Drawing.Point(345, 148);
			this.ctlAutoExpansionCond.Name = "ctlAutoExpansionCond";
			this.ctlAutoExpansionCond.Size = new System.Drawing.Size(353, 95);
			this.ctlAutoExpansionCond.TabIndex = 3;
			// 
			// ctlMaxMinCond
			// 
			this.ctlMaxMinCond.Location = new System.Drawing.Point(345, 99);
			this.ctlMaxMinCond.Name = "ctlMaxMinCond";
			this.ctlMaxMinCond.Size = new System.Drawing.Size(353, 44);
			this.ctlMaxMinCond.TabIndex = 2;
			// 
			// ctlAbnormalRemoveCond
			// 
			this.ctlAbnormalRemoveCond.Location = new System.Drawing.Point(345, 5);
			this.ctlAbnormalRemoveCond.Name = "ctlAbnormalRemoveCond";
			this.ctlAbnormalRemoveCond.Size = new System.Drawing.Size(353, 88);
			this.ctlAbnormalRemoveCond.TabIndex = 1;
			// 
			// ctlCircleCalcMethodRadioButton
			// 
			this.ctlCircleCalcMethodRadioButton.Location = new System.Drawing.Point(4, 99);
			this.ctlCircleCalcMethodRadioButton.Name = "ctlCircleCalcMethodRadioButton";
			this.ctlCircleCalcMethodRadioButton.Size = new System.Drawing.Size(334, 108);
			this.ctlCircleCalcMethodRadioButton.TabIndex = 4;
			this.ctlCircleCalcMethodRadioButton.TabStop = false;
			this.ctlCircleCalcMethodRadioButton.VerticalEnabled = false;
			this.ctlCircleCalcMethodRadioButton.Visible = false;
			// 
			// ctlCircleGeometricRadioButton
			// 
			this.ctlCircleGeometricRadioButton.Location = new System.Drawing.Point(4, 5);
			this.ctlCircleGeometricRadioButton.Name = "ctlCircleGeometricRadioButton";
			this.ctlCircleGeometricRadioButton.Size = new System.Drawing.Size(334, 88);
			this.ctlCircleGeometricRadioButton.TabIndex = 0;
			this.ctlCircleGeometricRadioButton.VerticalEnabled = false;
			// 
			// CtlCircleCalcCond
			// 
			this.Controls.Add(this.ctlAutoExpansionCond);
			this.Controls.Add(this.ctlMaxMinCond);
			this.Controls.Add(this.ctlAbnormalRemoveCond);
			this.Controls.Add(this.ctlCircleCalcMethodRadioButton);
			this.Controls.Add(this.ctlCircleGeometricRadioButton);
			this.Name = "CtlCircleCalcCond";
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleGeometric.CtlCircleGeometricRadioButton ctlCircleGeometricRadioButton;
		private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleCalcMethod.CtlCircleCalcMethodRadioButton ctlCircleCalcMethodRadioButton;
		private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove.CtlAbnormalRemoveCond ctlAbnormalRemoveCond;
		private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MaxMin.CtlMaxMinCond ctlMaxMinCond;
		private Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AutoExpansion.CtlAutoExpansionCond ctlAutoExpansionCond;

		}
}
