/*
 * Shows a collation-array child control bound to a parameter dictionary, with a button that edits
 * the rounding condition held by the ContAnaSystemCond singleton. InitData stores the dictionary
 * and passes it to the child. BeforeREDisplay and DisplayValue both call the child's
 * BeforeREDisplay. When the dialog is accepted, each parameter entry with a CalcCollationCond
 * rebuilds its collation info and the child is redisplayed. InitData must run before the button is
 * clicked, because the click handler walks the stored dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AutoExpansion;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementCollation {
		/// <summary>
		/// 照合条件ユーザーコントロールクラス
		/// </summary>
		public class CtlElementCollationCond : CondPanelBase {

		/// <summary>
		/// パラメータ情報格納クラス
		/// </summary>
		private Dictionary<ContAnaProcess.Parameter.E_ParameterType, ContAnaProcess.Parameter.ParameterValue> moParameterList;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CtlElementCollationCond() {
				InitializeComponent();
		}

		/// <summary>
		/// 表示データ初期化
		/// </summary>
		/// <param name="obj">パラメータ情報格納クラス</param>
		public void InitData(Dictionary<ContAnaProcess.Parameter.E_ParameterType, ContAnaProcess.Parameter.ParameterValue> obj) {
				// Kept so the click handler can later walk the same dictionary the child was
				// initialized with.
				moParameterList = obj;
				this.ctlCalcCollationArray.InitData(obj);
		}

		/// <summary>
		/// 表示データ反映
		/// </summary>
		public override void ApplyData() {
		}

		/// <summary>
		/// 表示更新
		/// </summary>
		public override void BeforeREDisplay() {
			this.ctlCalcCollationArray.BeforeREDisplay();
		}

		/// <summary>
		/// 表示更新
		/// </summary>
		protected override void DisplayValue() {
			this.ctlCalcCollationArray.BeforeREDisplay();
		}


		// ############################## イベントメソッド ##############################
		/// <summary>
		/// 桁丸め条件ボタンクリック
		/// </summary>
		/// <param name="sender">デフォルトパラメータ</param>
		/// <param name="e">デフォルトパラメータ</param>
		private void btnPlaceNumberRoundOff_Click(object sender, EventArgs e) {
			using (SingleItem.PlaceNumberRoundOff.FrmPlaceNumberRoundOffCond frm = new SingleItem.PlaceNumberRoundOff.FrmPlaceNumberRoundOffCond()) {
				frm.InitData(ContAnaSystemCond.GetInstance.PlaceNumberRoundOffCond);
				if (frm.ShowDialog() == DialogResult.OK) {
					// The dialog reads from and writes back into one shared singleton object, so
					// accepted edits apply system-wide, not only to this control's parameters.
					frm.GetData(ContAnaSystemCond.GetInstance.PlaceNumberRoundOffCond);
					foreach (KeyValuePair<ContAnaProcess.Parameter.E_ParameterType, ContAnaProcess.Parameter.ParameterValue> kvp in moParameterList) {
						// Entries without a CalcCollationCond are skipped.
						if (kvp.Value.CalcCollationCond != null) {
							// Each entry has its own try, so a CheckValueException on one entry
							// shows error E0125000 with the original exception inside, and the
							// loop goes on to the next entry.
							try {
								kvp.Value.InitCollationInfo();
							} catch (CheckValueException ex) {
								TimsErrorException err = new TimsErrorException("E0125000", ex);
								err.ShowMessage();
							}
						}
					}
					// Runs once after the loop, even when some entries failed, so the child shows
					// each entry's current state.
					this.ctlCalcCollationArray.DisplayValue();
				}
			}
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing) {
				// components is disposed only on an explicit Dispose, and the null check skips it
				// when no container was created.
				if (disposing && (components != null)) {
						components.Dispose();
				}
				base.Dispose(disposing);
		}

		// ############################## privateメソッド ##############################

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.btnPlaceNumberRoundOff = new MLangButton();
			this.ctlCalcCollationArray = new CalcCollationArray.CtlCalcCollationArray();
			this.SuspendLayout();
			// 
			// btnPlaceNumberRoundOff
			// 
			this.btnPlaceNumberRoundOff.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnPlaceNumberRoundOff.Location = new System.Drawing.Point(0, 434);
			this.btnPlaceNumberRoundOff.Name = "btnPlaceNumberRoundOff";
			this.btnPlaceNumberRoundOff.ResKey = "Res_InitializeNominal";
			this.btnPlaceNumberRoundOff.Size = new System.Drawing.Size(167, 23);
			this.btnPlaceNumberRoundOff.TabIndex = 1;
			this.btnPlaceNumberRoundOff.Text = "設計値初期化";
			this.btnPlaceNumberRoundOff.UseVisualStyleBackColor = true;
			this.btnPlaceNumberRoundOff.Click += new System.EventHandler(this.btnPlaceNumberRoundOff_Click);
			// 
			// ctlCalcCollationArray
			// 
			this.ctlCalcCollationArray.AutoSize = true;
			this.ctlCalcCollationArray.BackColor = SystemColors.Control;
			this.ctlCalcCollationArray.Dock = DockStyle.Top;
			this.ctlCalcCollationArray.Location = new System.Drawing.Point(0, 0);
			this.ctlCalcCollationArray.Name = "ctlCalcCollationArray";
			this.ctlCalcCollationArray.Size = new System.Drawing.Size(788, 420);
			this.ctlCalcCollationArray.TabIndex = 0;
			// 
			// CtlElementCollationCond
			// 
			this.BackColor = SystemColors.Control;
			this.Controls.Add(this.ctlCalcCollationArray);
			this.Controls.Add(this.btnPlaceNumberRoundOff);
			this.Name = "CtlElementCollationCond";
			this.Size = new System.Drawing.Size(788, 460);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion


		private IContainer components;
		private MLangButton btnPlaceNumberRoundOff;
		private CalcCollationArray.CtlCalcCollationArray ctlCalcCollationArray;

		}
}
