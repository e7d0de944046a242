using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing
{
	/// <summary>
	/// It select dimension-line text line.
	/// </summary>
	public class SelectDimensionLineTextLine : ISelectDimensionLine
	{
		#region private object

		/// <summary>
		/// Holds the drawn text line so later clicks can be tested against it.
		/// </summary>
		private TextLine moTextLine = null;
		
		#endregion

		#region public Method

		/// <summary>
		/// It select dimension-line text line.
		/// </summary>
		/// <param name="oTextLine">Text Line info</param>
		public SelectDimensionLineTextLine( TextLine oTextLine )
		{
			moTextLine = oTextLine;
		}

		/// <summary>
		/// It select dimension-line text line.
		/// </summary>
		/// <param name="oClickPoint">Left click position</param>
		/// <param name="oSelectObj">Display control</param>
		/// <returns>Judging of selection</returns>
		public bool IsSelect( IRPoint2d oClickPoint, IElementSelectionControl oSelectObj )
		{
			// Selection depends entirely on the display control's test of the stored line.
			return oSelectObj.IsTextLineSelect( oClickPoint, moTextLine );
		}
		
		#endregion
	}
}
