/*
 * Immutable copy of a mouse event's button, click count, position and wheel delta; every value is
 * set once in the constructor and only read afterwards through the properties.
 */
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
	/// <summary>
	/// MouseEventの取得
	/// </summary>
	public class MouseEventInfo
	{
		// MouseButtons
		private readonly MouseButtons meButton;
		// Clicks
		private readonly int miClicks;
		// X
		private readonly int miX;
		// Y
		private readonly int miY;
		// Delta
		private readonly int miDelta;

		public MouseButtons  Button
		{
			get{ return meButton; }
		}

		public int Clicks
		{
			get{ return miClicks; }
		}

		public int X
		{
			get{ return miX; }
		}

		public int Y
		{
			get{ return miY; }
		}
		
		/// <summary>
		/// The wheel delta is stored as passed, with no sign or range check.
		/// </summary>
		public int Delta
		{
			get{ return miDelta; }
		}

		/// <summary>
		/// キー情報を指定して、このクラスの新しいインスタンスを初期化します。
		/// </summary>
		public MouseEventInfo(
			MouseButtons  eButton, int iClicks, int iX, int iY, int iDelta)
		{
			meButton = eButton;
			miClicks = iClicks;
			miX = iX;
			miY = iY;
			miDelta = iDelta;
		}
	}
}
