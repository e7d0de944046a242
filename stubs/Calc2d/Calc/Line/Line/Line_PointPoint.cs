// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Line.Line
{
    /// <summary>Line through two points.</summary>
    public static class Line_PointPoint
    {
        /// <summary>Line through oStart directed towards oEnd; the same point twice defines none.</summary>
        public static Line2d Calc(IRPoint2d oStart, IRPoint2d oEnd)
        {
            if (oStart.IsEqualXZPoint(oEnd)) throw new TimsCalcException(CalcLineErrorCode_Line.PointOnPoint);
            return new Line2d(oStart, new Vector2d(oStart, oEnd));
        }
    }
}
