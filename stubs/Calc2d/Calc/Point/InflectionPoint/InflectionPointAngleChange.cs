// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.InflectionPoint
{
    /// <summary>Inflection point where the profile's direction changes by an angle from one chord to the next.</summary>
    public static class InflectionPointAngleChange
    {
        /// <summary>First point of the range where the chord angle over dPitch changes by at least dChange from the previous point; PointNotFound otherwise.</summary>
        public static Point2d Calc(IRPointArray2d oBase, IRPointArray2d oPoints, double dPitch, double dChange)
        {
            Line2d oLine = InflectionSearch.BaseLine(oBase);
            var lo = InflectionSearch.Range(oPoints);
            if (!(dChange > 0.0) || dChange > Math.PI / 2.0) throw new TimsCalcException(CalcPointErrorCode_InflectionPoint.WrongAngleValue);
            var l = InflectionSearch.ChordAngles(lo, oLine, dPitch);
            for (int i = 1; i < l.Count; i++) if (JudgeConstant.IsGreaterEqual(Math.Abs(l[i].Value - l[i - 1].Value), dChange)) return new Point2d(lo[l[i].Key]);
            throw new TimsCalcException(CalcPointErrorCode_InflectionPoint.PointNotFound);
        }
    }
}
