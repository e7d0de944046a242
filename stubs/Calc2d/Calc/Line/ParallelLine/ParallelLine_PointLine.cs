// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Line.ParallelLine
{
    /// <summary>Parallel of a line through a point.</summary>
    public static class ParallelLine_PointLine
    {
        /// <summary>Line through the point with the direction of oLine; PointOnLine when the point lies on the line.</summary>
        public static Line2d Calc(IRPoint2d oPoint, IRLine2d oLine)
        {
            if (JudgeConstant.IsLengthZero(Geometry2d.SignedDistance(oPoint, oLine))) throw new TimsCalcException(CalcLineErrorCode_ParallelLine.PointOnLine);
            return new Line2d(oPoint, oLine.Direction);
        }
    }
}
