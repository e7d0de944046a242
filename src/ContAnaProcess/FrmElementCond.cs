/*
 * Edits a BaseContAnaProcess through a working clone. InitData clones the caller's object, sets
 * the checkbox from the clone and takes the help map id from the original. The slide tree is built
 * from the clone, and the settings button recomputes limits on it. GetData copies the clone back
 * into whatever object the caller supplies. InitData must come before ApplyAllData.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MaxMin;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterOutputArray;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.Connection;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess {
		/// <summary>
		/// 計算条件フォームクラス
		/// </summary>
		public class FrmElementCond : Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.SlideTreeView.FrmSlideTreeView {
        /// <summary>
        /// Null until InitData runs. MakeCondTreeNode checks for null, and ApplyAllData relies on
        /// InitData having run first.
        /// </summary>
        private BaseContAnaProcess moBaseContAnaProcess = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FrmElementCond() {
				InitializeComponent();
		}

		/// <summary>
		/// 表示データ初期化
		/// </summary>
		/// <param name="obj">Baseクラス</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="included in EndInitGUIComponent")]
		public void InitData(BaseContAnaProcess obj) {
		    // Cloning keeps edits made in the form off obj. They reach a caller only through
		    // GetData.
		    this.moBaseContAnaProcess = obj.Clone();

            this.chkDisplayCondFlag.InitData(this.moBaseContAnaProcess.DisplayCondFrmElementCond.CheckDisplayCondFlag);

            // Read from the original obj, not from the clone.
            base.MapId = obj.HelpMapId;
		}

		/// <summary>
		/// 画面上で設定した値を各クラスに反映
		/// </summary>
		/// <param name="obj">Baseクラス</param>
		public  void GetData(BaseContAnaProcess obj) {
			// obj receives the clone's values, so GetData can fill an object other than the one
			// given to InitData.
			obj.Copy(this.moBaseContAnaProcess);
		}

		/// <summary>
		/// TreeViewのノードを作る
		/// </summary>
		protected override void MakeCondTreeNode(CondTreeNodeList list) {
			 // Builds nothing until InitData has stored a clone.
			 if (this.moBaseContAnaProcess != null) {
				   this.moBaseContAnaProcess.CondTreeNode(list);
				   foreach (CondTreeNode node in list.List) {
					   // Each node the clone added to the list is expanded before the tree is
					   // shown.
					   node.Expand();
				   }
			 }
		}

		/// <summary>
		/// 設定ボタン押下時のデータ反映
		/// </summary>
		protected override void ApplyAllData() {
			// Limits are recomputed on the clone against whichever document is active when the
			// settings button is pressed.
			Document.Control.DocumentControl doc = DocumentManager.ActiveDocument;
            this.moBaseContAnaProcess.InitUpperLowerLimit(doc);
		}

		/// <summary>
		/// Visible_DisplayCondFlagメソッド
		/// </summary>
		/// <param name="tValue">表示フラグ</param>
		/// <returns>なし</returns>
		public void SetVisibleDisplayCondFlag(bool tValue)
		{
			// Changes only visibility. The value set in InitData is kept.
			this.chkDisplayCondFlag.Visible = tValue;
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing) {
				if (disposing && (components != null)) {
						components.Dispose();
				}
				base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.chkDisplayCondFlag = new Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.MLangInputBool();
            this.SuspendLayout();
            // 
            // chkDisplayCondFlag
            // 
            this.chkDisplayCondFlag.AutoSize = true;
            this.chkDisplayCondFlag.Location = new System.Drawing.Point(209, 458);
            this.chkDisplayCondFlag.Name = "chkDisplayCondFlag";
            this.chkDisplayCondFlag.ResKey = "Res_CondDisplayComment";
            this.chkDisplayCondFlag.Size = new System.Drawing.Size(217, 16);
            this.chkDisplayCondFlag.TabIndex = 2147483646;
            this.chkDisplayCondFlag.Text = "計算実行前に条件設定画面を表示する";
            this.chkDisplayCondFlag.UseVisualStyleBackColor = true;
            // 
            // FrmElementCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1018, 508);
            this.Controls.Add(this.chkDisplayCondFlag);
            this.HelpButtonVisible = true;
            this.Name = "FrmElementCond";
            this.ResKey = "Res_CalculationCondSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "********";
            this.Controls.SetChildIndex(this.chkDisplayCondFlag, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.ComponentModel.IContainer components;
        private MLangInputBool chkDisplayCondFlag;

		}
}
