// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint
{
    /// <summary>Crossings of a line and a circle.</summary>
    public static class CrossPoint_LineCircle
    {
        /// <summary>One (touching) or two crossing points along the line's direction; NoCrossPoint when they miss.</summary>
        public static List<Point2d> Calc(IRLine2d oLine, IRCircle2d oCircle)
        {
            List<Point2d> lo = Geometry2d.Cross(oLine, oCircle);
            if (lo.Count == 0) throw new TimsCalcException(CalcPointErrorCode_CrossPoint.NoCrossPoint);
            return lo;
        }
    }
}
