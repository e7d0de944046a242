// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.InflectionPoint
{
    /// <summary>Inflection point where the profile turns away from a base line by an angle.</summary>
    public static class InflectionPointAngle
    {
        /// <summary>First point of the range whose chord over dPitch makes at least dAngle (0..π/2) with the base line; PointNotFound otherwise.</summary>
        public static Point2d Calc(IRPointArray2d oBase, IRPointArray2d oPoints, double dPitch, double dAngle)
        {
            Line2d oLine = InflectionSearch.BaseLine(oBase);
            var lo = InflectionSearch.Range(oPoints);
            if (!(dAngle > 0.0) || dAngle > Math.PI / 2.0) throw new TimsCalcException(CalcPointErrorCode_InflectionPoint.WrongAngleValue);
            foreach (var o in InflectionSearch.ChordAngles(lo, oLine, dPitch)) if (JudgeConstant.IsGreaterEqual(o.Value, dAngle)) return new Point2d(lo[o.Key]);
            throw new TimsCalcException(CalcPointErrorCode_InflectionPoint.PointNotFound);
        }
    }
}
