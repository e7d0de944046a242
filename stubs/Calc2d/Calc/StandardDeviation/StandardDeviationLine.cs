// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.StandardDeviation
{
    /// <summary>Spread of points about a line.</summary>
    public static class StandardDeviationLine
    {
        /// <summary>σ, max and min of the signed distances from the line (positive on its left).</summary>
        public static Deviation Calc(IRPointArray2d oPoints, IRLine2d oLine)
        {
            return Deviation.Of(Calc2d.Calc.Geometry2d.List(oPoints).Select(o => Calc2d.Calc.Geometry2d.SignedDistance(o, oLine)).ToList(),
                StandardDeviationErrorCode_Line.DataUnderFlow, StandardDeviationErrorCode_Line.DataOverFlow);
        }
    }
}
