// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.StandardDeviation
{
    /// <summary>Spread of points about a circle of given centre.</summary>
    public static class StandardDeviationCircle
    {
        /// <summary>σ, max and min of the distances from the centre less their mean (the radius).</summary>
        public static Deviation Calc(IRPointArray2d oPoints, IRPoint2d oCenter)
        {
            var ld = Calc2d.Calc.Geometry2d.List(oPoints).Select(o => o.Distance(oCenter)).ToList();
            Deviation o = Deviation.Of(ld, StandardDeviationErrorCode_Circle.DataUnderFlow, StandardDeviationErrorCode_Circle.DataOverFlow);
            double dMean = ld.Average();
            return new Deviation(o.StandardDeviation, o.Max - dMean, o.Min - dMean);
        }
    }
}
