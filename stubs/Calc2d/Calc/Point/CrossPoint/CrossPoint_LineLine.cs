// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint
{
    /// <summary>Crossing of two lines.</summary>
    public static class CrossPoint_LineLine
    {
        /// <summary>Crossing point; ParallelLine when the lines are parallel.</summary>
        public static Point2d Calc(IRLine2d oLine1, IRLine2d oLine2)
        {
            Point2d o = Geometry2d.Cross(oLine1, oLine2);
            if (o == null) throw new TimsCalcException(CalcPointErrorCode_CrossPoint.ParallelLine);
            return o;
        }
    }
}
