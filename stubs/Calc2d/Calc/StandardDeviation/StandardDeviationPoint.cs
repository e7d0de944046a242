// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.StandardDeviation
{
    /// <summary>Spread of the points of a point element.</summary>
    public static class StandardDeviationPoint
    {
        /// <summary>σ, max and min of the X and of the Z values.</summary>
        public static AxisDeviation Calc(IRPointArray2d oPoints)
        {
            var lo = Calc2d.Calc.Geometry2d.List(oPoints);
            return new AxisDeviation(
                Deviation.Of(lo.Select(o => o.X).ToList(), StandardDeviationErrorCode_Point.DataUnderFlow, StandardDeviationErrorCode_Point.DataOverFlow),
                Deviation.Of(lo.Select(o => o.Z).ToList(), StandardDeviationErrorCode_Point.DataUnderFlow, StandardDeviationErrorCode_Point.DataOverFlow));
        }
    }
}
