// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint
{
    /// <summary>Crossings of two circles.</summary>
    public static class CrossPoint_CircleCircle
    {
        /// <summary>One (touching) or two crossing points; SameCenterPoint or NoCrossPoint when there are none.</summary>
        public static List<Point2d> Calc(IRCircle2d oCircle1, IRCircle2d oCircle2)
        {
            List<Point2d> lo = Geometry2d.Cross(oCircle1, oCircle2);
            if (lo == null) throw new TimsCalcException(CalcPointErrorCode_CrossPoint.SameCenterPoint);
            if (lo.Count == 0) throw new TimsCalcException(CalcPointErrorCode_CrossPoint.NoCrossPoint);
            return lo;
        }
    }
}
