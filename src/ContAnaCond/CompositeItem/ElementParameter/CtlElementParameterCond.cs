using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementParameter {
		/// <summary>
		/// パラメータ出力条件ユーザーコントロールクラス
		/// </summary>
		public class CtlElementParameterCond : CondPanelBase {

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CtlElementParameterCond() {
				InitializeComponent();
		}

		/// <summary>
		/// 表示データ初期化
		/// </summary>
		/// <param name="obj">パラメータ情報格納クラス</param>
		public void InitData(Dictionary<E_ParameterType, ParameterValue> obj) {
				// The panel keeps no reference to the dictionary; only ctlOutputCondArray receives
				// it.
				this.ctlOutputCondArray.InitData(obj);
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
				// base.Dispose runs, which disposes ctlOutputCondArray.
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
			this.ctlOutputCondArray = new ParameterOutputArray.CtlOutputCondArray();
			this.SuspendLayout();
			// 
			// ctlOutputCondArray
			// 
			this.ctlOutputCondArray.AutoSize = true;
			this.ctlOutputCondArray.Location = new System.Drawing.Point(0, 0);
			this.ctlOutputCondArray.Name = "ctlOutputCondArray";
			this.ctlOutputCondArray.Size = new System.Drawing.Size(791, 442);
			this.ctlOutputCondArray.TabIndex = 0;
			// 
			// CtlElementParameterCond
			// 
			this.Controls.Add(this.ctlOutputCondArray);
			this.Name = "CtlElementParameterCond";
			this.Size = new System.Drawing.Size(788, 460);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private IContainer components;
		private ParameterOutputArray.CtlOutputCondArray ctlOutputCondArray;

		}
}
