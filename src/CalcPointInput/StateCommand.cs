/*
 * Holds the enabled and checked flags of one input method. InputTypeInfo keeps one per input type
 * and rewrites Checked in SetChecked.
 */
namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
	/// <summary>
	/// チェックと使用可能に関する情報を持つStateCommand
	/// </summary>
	public class StateCommand
	{
		#region 本体処理
		private bool mtEnabled;
		/// <summary>
		/// コマンドが使用可能か否かを取得・設定
		/// </summary>
		public bool Enabled
		{
			get{ return mtEnabled; }
			set{ mtEnabled = value; }
		}

		private bool mtChecked;
		/// <summary>
		/// コマンドが選択中か否かを取得・設定
		/// </summary>
		public bool Checked
		{
			get{ return mtChecked; }
			set{ mtChecked = value; }
		}

		/// <summary>
		/// 値設定コンストラクタ
		/// </summary>
		public StateCommand(bool tEnabled, bool tChecked)
		{
			// Both flags are stored as given; InputTypeInfo always passes false for checked.
			mtEnabled = tEnabled;
			mtChecked = tChecked;
		}
		#endregion
	}
}
