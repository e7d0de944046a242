/*
 * List view item whose Text comes from resources: setting ResKey stores the key, then LoadResource
 * replaces Text with the string ResManager returns for that key.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MLangItem {
	/// <summary>
	/// マルチランゲージ対応のListViewItem
	/// </summary>
	public class MLangListViewItem : ListViewItem, IMLangComponent {
		#region IMLangComponentメンバ

		/// <summary>
		/// プロパティで指定されたリソースをロードして、プロパティの表示名を変更する
		/// </summary>
		public void LoadResource() {
			this.Text = ResManager.GetString(this.ResKey);
		}

		/// <summary>
		/// リソースキーのプロパティ
		/// </summary>
        [Description("リソースキーを指定します")]
        [Category("MultiLanguage")]
		public string ResKey {
			get { return this.msResKey; }
			// Text is reloaded on every set, so changing the key needs no separate load call.
			set { this.msResKey = value; this.LoadResource(); }
		}
		private string msResKey = "";
		#endregion
	}
}
