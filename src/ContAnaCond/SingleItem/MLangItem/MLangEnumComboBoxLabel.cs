/*
 * Composite control that stacks a multi-language label above a drop-down-list combo box for enum
 * values. The constructor builds and wires both children. The properties pass the label's resource
 * key and text straight through, and InitData hands an enum check value to the inner combo. The
 * combo's selection changes are re-raised as this control's own SelectedIndexChanged, so callers
 * never touch the inner controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem {
	/// <summary>
	/// マルチランゲージ対応のラベル付き列挙型コンボボックス
	/// </summary>
	public class MLangEnumComboBoxLabel : UserControl {
		#region メンバ変数

		/// <summary>ラベル</summary>
		private readonly MLangLabel mlblLabel = new MLangLabel();

		/// <summary>列挙型コンボボックス</summary>
		private readonly MLangEnumComboBox mcmbEnum = new MLangEnumComboBox();

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MLangEnumComboBoxLabel() {
			// Layout is suspended while the children are placed, so adding and positioning them
			// does not trigger a layout pass for each step.
			this.SuspendLayout();
			this.mlblLabel.AutoSize = true;
			this.mlblLabel.Location = new System.Drawing.Point(0, 0);
			// DropDownList lets the user pick only from the listed items, with no free-text entry.
			this.mcmbEnum.DropDownStyle = ComboBoxStyle.DropDownList;
			// The combo is placed at y=14, just below the auto-sized label at the origin.
			this.mcmbEnum.Location = new System.Drawing.Point(0, 14);
			// With Left and Right both anchored, the combo stretches horizontally whenever this
			// control is resized.
			this.mcmbEnum.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// The width is taken from this control's width at construction time. For example, a
			// width of 150 gives a 150x20 combo at (0,14), and the Right anchor then keeps it in
			// step with later resizes.
			this.mcmbEnum.Size = new System.Drawing.Size(this.Width, 20);
			// The event is re-raised with this control as sender, so handlers see the composite
			// control rather than the inner combo. With no subscribers, the null-conditional call
			// does nothing.
			this.mcmbEnum.SelectedIndexChanged += (sender, e) => this.SelectedIndexChanged?.Invoke(this, e);
			this.Controls.Add(this.mlblLabel);
			this.Controls.Add(this.mcmbEnum);
			// Passing false resumes layout without forcing an immediate layout pass.
			this.ResumeLayout(false);
		}

		#endregion

		#region プロパティ・イベント

		/// <summary>
		/// ラベルのリソースキー
		/// </summary>
		[Category("MultiLanguage")]
		public string LabelResKey {
			// The key is stored on the inner label, so getting and setting it go straight to that
			// label.
			get { return this.mlblLabel.ResKey; }
			set { this.mlblLabel.ResKey = value; }
		}

		/// <summary>
		/// ラベルの表示文字列
		/// </summary>
		public string LabelText {
			// Reads and writes the inner label's Text directly.
			get { return this.mlblLabel.Text; }
			set { this.mlblLabel.Text = value; }
		}

		/// <summary>
		/// 選択項目変更イベント
		/// </summary>
		public event EventHandler<EventArgs> SelectedIndexChanged;

		#endregion

		#region メソッド

		/// <summary>
		/// 列挙型のチェック値をコンボボックスに設定する
		/// </summary>
		/// <param name="oCheckEnum">列挙型のチェック値</param>
		public void InitData(ICheckEnum oCheckEnum) {
			// The combo's items and value come from the check value, so call this before relying
			// on a selection.
			this.mcmbEnum.InitData(oCheckEnum);
		}

		#endregion
	}
}
