using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementDimensionLine {
		/// <summary>
		/// 寸法線条件ユーザーコントロールクラス
		/// </summary>
		public class CtlElementDimensionLineCond : CondPanelBase {

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CtlElementDimensionLineCond() {
				InitializeComponent();
		}

		/// <summary>
		/// 表示データ初期化
		/// </summary>
		/// <param name="obj">パラメータ情報格納クラス</param>
		public void InitData(Dictionary<E_ParameterType, ParameterValue> obj) {
				// The panel keeps no reference to the dictionary; only the array control receives
				// it.
				this.ctlDimensionLineArray.InitData(obj);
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
				// components is never assigned in InitializeComponent, so it stays null and only
				// base.Dispose runs, which disposes ctlDimensionLineArray.
				if (disposing && (components != null)) {
						components.Dispose();
				}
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
			this.ctlDimensionLineArray = new DimensionLineArray.CtlDimensionLineArray();
			this.SuspendLayout();
			// 
			// ctlDimensionLineArray
			// 
			this.ctlDimensionLineArray.AutoSize = true;
			this.ctlDimensionLineArray.Location = new System.Drawing.Point(0, 0);
			this.ctlDimensionLineArray.Margin = new System.Windows.Forms.Padding(0);
			this.ctlDimensionLineArray.Name = "ctlDimensionLineArray";
			this.ctlDimensionLineArray.Size = new System.Drawing.Size(591, 451);
			this.ctlDimensionLineArray.TabIndex = 0;
			// 
			// CtlElementDimensionLineCond
			// 
			this.Controls.Add(this.ctlDimensionLineArray);
			this.Name = "CtlElementDimensionLineCond";
			this.Size = new System.Drawing.Size(788, 460);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private IContainer components;
		private DimensionLineArray.CtlDimensionLineArray ctlDimensionLineArray;

		}
}
