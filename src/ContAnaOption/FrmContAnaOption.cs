namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption
{
	/// <summary>
	/// 輪郭解析オプション設定画面
	/// </summary>
	partial class FrmContAnaOption
	{
		/// <summary>
		/// ページごとのヘルプマップID
		/// </summary>
		internal static class Map
		{
			/// <summary>表示設定のリセット：画面全体のヘルプ（InitData と同じ）</summary>
			internal const int Conditionview = 0;
		}
	}
}
