using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing
{
	/// <summary>
	/// It select dimension-line text arc.
	/// </summary>
	public class SelectDimensionLineTextArc : ISelectDimensionLine
	{
		#region private object

		/// <summary>
		/// Holds the drawn text arc so later clicks can be tested against it.
		/// </summary>
		private TextArc moTextArc = null;
		
		#endregion

		#region public Method

		/// <summary>
		/// It select dimension-line text arc.
		/// </summary>
		/// <param name="oTextArc">Text Arc information</param>
		public SelectDimensionLineTextArc( TextArc oTextArc )
		{
			moTextArc = oTextArc;
		}

		/// <summary>
		/// It select dimension-line text arc.
		/// </summary>
		/// <param name="oClickPoint">Left click position</param>
		/// <param name="oSelectObj">Display control</param>
		/// <returns>Judging of selection</returns>
		public bool IsSelect( IRPoint2d oClickPoint, IElementSelectionControl oSelectObj )
		{
			// Selection depends entirely on the display control's test of the stored arc.
			return oSelectObj.IsTextArcSelect( oClickPoint, moTextArc );
		}
		
		#endregion
	}
}
