// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Area.Area
{
    /// <summary>Area between a profile and a line.</summary>
    public static class Area_PointArrayLine
    {
        /// <summary>Area enclosed by the profile between the crossings with the line around point nIndex and the line.</summary>
        public static double Calc(int nIndex, IRPointArray2d oPoints, IRLine2d oLine)
        {
            return Area.Enclosed(Outline(nIndex, oPoints, oLine));
        }

        /// <summary>Outline of the area of Calc.</summary>
        internal static List<IRPoint2d> Outline(int nIndex, IRPointArray2d oPoints, IRLine2d oLine)
        {
            int n1 = 0, n2 = 0;
            FindCrossPoints(nIndex, oPoints, oLine, ref n1, ref n2);
            return Area.Outline(oPoints, n1, n2, (a, b) => Geometry2d.Cross(oLine, new Line2d(a, new Vector2d(a, b))), null);
        }

        /// <summary>
        /// n1: start of the segment before nIndex where the profile crosses the line; n2: start of the segment after it.
        /// FailPick for an index outside the profile or on the line, NotEnoughCrossPoints without a crossing on each side.
        /// </summary>
        public static void FindCrossPoints(int nIndex, IRPointArray2d oPoints, IRLine2d oLine, ref int n1, ref int n2)
        {
            Area.FindCrossings(nIndex, oPoints, o => Geometry2d.SignedDistance(o, oLine), ref n1, ref n2);
        }
    }
}
