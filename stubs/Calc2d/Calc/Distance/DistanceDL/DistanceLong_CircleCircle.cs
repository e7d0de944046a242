// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.Distance.DistanceDL
{
    /// <summary>Longest distance between two circles.</summary>
    public static class DistanceLong_CircleCircle
    {
        /// <summary>Centre distance plus both radii.</summary>
        public static double Calc(IRCircle2d oCircle1, IRCircle2d oCircle2) { return oCircle1.CenterPoint.Distance(oCircle2.CenterPoint) + oCircle1.Radius + oCircle2.Radius; }
    }
}
