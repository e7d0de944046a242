// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Line.Bisector
{
    /// <summary>Angle bisectors of two lines.</summary>
    public static class Bisector_LineLine
    {
        /// <summary>The two bisectors through the crossing point (sum, then difference of the directions); ParallelLine when parallel.</summary>
        public static List<Line2d> Calc(IRLine2d oLine1, IRLine2d oLine2)
        {
            Point2d oCross = Geometry2d.Cross(oLine1, oLine2);
            if (oCross == null) throw new TimsCalcException(CalcLineErrorCode_Bisector.ParallelLine);
            var oSum = new Vector2d(oLine1.Direction);
            oSum.Add(oLine2.Direction);
            var oDiff = new Vector2d(oLine2.Direction);
            oDiff.Negate();
            oDiff.Add(oLine1.Direction);
            return new List<Line2d> { new Line2d(oCross, oSum), new Line2d(oCross, oDiff) };
        }
    }
}
