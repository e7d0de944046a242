// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System.Drawing;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Outlines of elements in view (screen) coordinates, made by the drawing surface that shows them.</summary>
    public partial interface IDrawElementProfiler
    {
        /// <summary>View position of a data point.</summary>
        PointD PointProfile(IRPoint2d oPoint);
        /// <summary>View positions of the ends of a segment.</summary>
        PointD[] LineProfile(IRPoint2d oStart, IRPoint2d oEnd);
        /// <summary>View positions where an infinite line enters and leaves the view.</summary>
        PointD[] InfiniteLineProfile(IRPoint2d oBasePoint, IRAngle2d oAngle);
        /// <summary>View region enclosed by the profile around nBaseIndex and the circle.</summary>
        Region AreaProfile(IRPointArray2d oPoints, int nBaseIndex, IRCircle2d oCircle, bool bIsCW);
        /// <summary>View bounds of a text placed at a data point.</summary>
        TextBounds TextProfile(IRPoint2d oBasePoint, E_BasePointLocation eBasePoint, double dAngle, string sText, Font oFont);
    }
}
