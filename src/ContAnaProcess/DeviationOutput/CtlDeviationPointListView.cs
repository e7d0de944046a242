/*
 * A details-view list with two columns, item and value, that shows deviation information one row
 * at a time with full-row selection. The designer code creates the headers with fixed texts, and
 * LoadResource then replaces both with localized strings. LoadResource is public, so it can be
 * called again to reload the header texts.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput
{
	/// <summary>
	/// 偏差出力偏差情報のリストビューコントロール。
	/// </summary>
	internal class CtlDeviationPointListView : ListView, IMLangComponent
	{
		#region デザイナ変数

		private IContainer components;
		private ColumnHeader cmhItemName;
		private ColumnHeader cmhValue;

		#endregion

		#region public メソッド

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public CtlDeviationPointListView()
			: base()
		{
			this.InitializeComponent();
			// This must run after InitializeComponent, which creates the two column headers that
			// LoadResource writes to.
			this.LoadResource();
		}

		/// <summary>
		/// リソースを読み込む。
		/// </summary>
		public void LoadResource()
		{
			cmhItemName.Text = ResManager.GetString(@"Res_Item");
			cmhValue.Text = ResManager.GetString(@"Res_Value");
		}

		#endregion

		#region プロパティ デザイナ

		/// <summary>
		/// クリーンアップ処理に使用するリソースがあるかどうか。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ。
		/// </summary>
		private void InitializeComponent()
		{
			this.cmhItemName = new System.Windows.Forms.ColumnHeader();
			this.cmhValue = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// cmhItemName
			// 
			this.cmhItemName.Text = "項目";
			this.cmhItemName.Width = 100;
			// 
			// cmhValue
			// 
			this.cmhValue.Text = "値";
			this.cmhValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.cmhValue.Width = 100;
			// 
			// CtlDeviationPointListView
			// 
			this.Columns.AddRange(
				new System.Windows.Forms.ColumnHeader[]
                    {
                        this.cmhItemName, this.cmhValue
                    });
			this.FullRowSelect = true;
			this.HideSelection = false;
			this.MultiSelect = false;
			this.View = System.Windows.Forms.View.Details;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
