// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>
    /// Where data elements fall on a view, in view pixels.
    /// </summary>
    public partial interface IDrawElementProfiler
    {
        /// <summary>A data point on the view.</summary>
        Brasanor.Selrazo.Tims.Drawing.PointD PointProfile(IRPoint2d oPoint);

        /// <summary>The ends of a data line on the view, or null when the line has no length on screen.</summary>
        Brasanor.Selrazo.Tims.Drawing.PointD[] LineProfile(IRPoint2d oStart, IRPoint2d oEnd);

        /// <summary>Where a data line through a point at an angle crosses the visible area, on the view.</summary>
        Brasanor.Selrazo.Tims.Drawing.PointD[] InfiniteLineProfile(IRPoint2d oPoint, IRAngle2d oAngle);

        /// <summary>The corners on the view of a text anchored at a data point, turned by a data angle (radians).</summary>
        Brasanor.Selrazo.Tims.DisposeTool.TextBounds TextProfile(IRPoint2d oPoint, Brasanor.Selrazo.Tims.Drawing.E_BasePointLocation eLocation, double dAngle, string sText, System.Drawing.Font oFont);

        /// <summary>The area on the view enclosed by a run of points (from a base index, forward or backward), less a circle.</summary>
        System.Drawing.Region AreaProfile(IRPointArray2d oPoints, int iBaseIndex, IRCircle2d oCircle, bool tIsCW);
    }
}
