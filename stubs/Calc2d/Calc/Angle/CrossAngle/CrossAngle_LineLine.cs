// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.Angle.CrossAngle
{
    /// <summary>Crossing angle of two lines.</summary>
    public static class CrossAngle_LineLine
    {
        /// <summary>Angle from the direction of line 1 to that of line 2, brought into 0..π (0 for parallel lines).</summary>
        public static Angle2d Calc(IRLine2d oLine1, IRLine2d oLine2)
        {
            var o = new Angle2d(oLine1.Direction.Angle(oLine2.Direction));
            o.Normal180();
            return o;
        }
    }
}
