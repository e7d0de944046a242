// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Circle.Circle
{
    /// <summary>Least-squares circle of a point array.</summary>
    public static class Circle_PointArray
    {
        /// <summary>Circle minimising the squared radial deviations; NoCalc when the points lie on a line.</summary>
        public static Circle2d Calc(IRPointArray2d oPoints)
        {
            var lo = Geometry2d.Checked(oPoints, 3, CalcCircleErrorCode_Circle.DataUnderFlow, CalcCircleErrorCode_Circle.DataOverFlow, CalcCircleErrorCode_Circle.NoEffectData);
            Circle2d oCircle = Geometry2d.FitCircle(lo);
            if (oCircle == null) throw new TimsCalcException(CalcCircleErrorCode_Circle.NoCalc);
            return oCircle;
        }
    }
}
