// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.InflectionPoint
{
    /// <summary>Inflection point where the profile leaves a base line by a distance.</summary>
    public static class InflectionPointDistance
    {
        /// <summary>First point of the range at least dDistance from the base line; ZeroDistance, PointNotFound.</summary>
        public static Point2d Calc(IRPointArray2d oBase, IRPointArray2d oPoints, double dDistance)
        {
            Line2d oLine = InflectionSearch.BaseLine(oBase);
            var lo = InflectionSearch.Range(oPoints);
            if (!(dDistance > 0.0) || JudgeConstant.IsLengthZero(dDistance)) throw new TimsCalcException(CalcPointErrorCode_InflectionPoint.ZeroDistance);
            foreach (var o in lo) if (JudgeConstant.IsGreaterEqual(Math.Abs(Calc2d.Calc.Geometry2d.SignedDistance(o, oLine)), dDistance)) return new Point2d(o);
            throw new TimsCalcException(CalcPointErrorCode_InflectionPoint.PointNotFound);
        }
    }
}
