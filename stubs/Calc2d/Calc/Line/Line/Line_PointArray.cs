// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Line.Line
{
    /// <summary>Least-squares line of a point array.</summary>
    public static class Line_PointArray
    {
        /// <summary>Orthogonal regression line through the mean point, directed from the first point to the last.</summary>
        public static Line2d Calc(IRPointArray2d oPoints)
        {
            var lo = Geometry2d.Checked(oPoints, 2, CalcLineErrorCode_Line.DataUnderFlow, CalcLineErrorCode_Line.DataOverFlow, CalcLineErrorCode_Line.NoEffectData);
            bool bSame = true;
            foreach (var o in lo) bSame &= o.IsEqualXZPoint(lo[0]);
            if (bSame) throw new TimsCalcException(CalcLineErrorCode_Line.PointOnPoint);
            return Geometry2d.FitLine(lo);
        }
    }
}
