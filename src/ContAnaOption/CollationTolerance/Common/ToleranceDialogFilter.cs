using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common
{
	/// <summary>
	/// 許容範囲データの保存ダイアログフィルタ
	/// </summary>
	public class ToleranceDialogFilter : IDialogFilter
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ToleranceDialogFilter() {; }

		/// <summary>
		/// Access to [Descriptions]
		/// </summary>
		public string Description
		{
			// This returns a resource key, not display text. It is expected to be looked up to get
			// the localized filter description.
			get { return "Res_Tolerance_DataFilter"; }
		}

		/// <summary>
		/// Access to [Extension] 
		/// </summary>
		public string Extension
		{
			// The extension is given without a leading dot.
			get { return "gtc"; }
		}
	}
}
