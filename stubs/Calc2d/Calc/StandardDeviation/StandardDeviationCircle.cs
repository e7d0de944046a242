// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.StandardDeviation
{
    /// <summary>Spread of points about a circle of given centre.</summary>
    public static class StandardDeviationCircle
    {
        /// <summary>σ of the radii (the points' distances from the centre) about their mean, and the largest and smallest radius.</summary>
        public static Deviation Calc(IRPointArray2d oPoints, IRPoint2d oCenter)
        {
            var ld = Calc2d.Calc.Geometry2d.List(oPoints).Select(o => o.Distance(oCenter)).ToList();
            return Deviation.Of(ld, StandardDeviationErrorCode_Circle.DataUnderFlow, StandardDeviationErrorCode_Circle.DataOverFlow);
        }
    }
}
