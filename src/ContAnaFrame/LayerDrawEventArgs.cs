using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
	/// <summary>
	/// レイヤの再描画情報のイベントとしては発生しないタイミングにて通知するために、
	/// 擬似的なイベントデータとして情報を保持するクラスです。
	/// </summary>
	public class LayerDrawEventArgs : EventArgs
	{
		/// <summary>
		/// 表示フラグ
		/// </summary>
		private readonly E_LayerDrawFlag meLayerDrawFlag;

		/// <summary>
		///  表示フラグを取得する。
		/// </summary>
		public E_LayerDrawFlag LayerDrawFlag
		{
			get
			{
				// The flag is read-only and set only in the constructor, so the value a handler
				// sees cannot change after the event is raised.
				return meLayerDrawFlag;
			}
		}
	
		/// <summary>
		/// キー情報を指定して、このクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="eLayerDrawFlag">表示フラグ</param>
		public LayerDrawEventArgs(E_LayerDrawFlag eLayerDrawFlag)
		{
			// The flag is stored as given, with no range check.
			meLayerDrawFlag = eLayerDrawFlag;
		}
	}
}
