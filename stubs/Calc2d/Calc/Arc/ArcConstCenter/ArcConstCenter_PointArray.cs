// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.Arc.ArcConstCenter
{
    /// <summary>Circle of given centre fitted to points.</summary>
    public static class ArcConstCenter_PointArray
    {
        /// <summary>Circle at oCenter whose radius is the mean distance of the points (least squares); DataUnderFlow when empty.</summary>
        public static Circle2d Calc(IRPoint2d oCenter, IRPointArray2d oPoints)
        {
            var lo = Geometry2d.List(oPoints);
            Geometry2d.CheckCount(lo.Count, 1, CalcArcErrorCode_ArcConstCenter.DataUnderFlow, CalcArcErrorCode_ArcConstCenter.DataOverFlow);
            return new Circle2d(oCenter, lo.Average(o => o.Distance(oCenter)));
        }
    }
}
