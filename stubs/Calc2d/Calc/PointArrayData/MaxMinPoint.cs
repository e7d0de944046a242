// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Calc.PointArrayData
{
    /// <summary>Access to the max/min point search under this namespace.</summary>
    public static class MaxMinPoint
    {
        /// <summary>Same as Calc.Point.MaxMinPoint.MaxMinPoint_PointArray.</summary>
        public sealed class MaxMinPoint_PointArray : Point.MaxMinPoint.MaxMinPoint_PointArray { }
    }
}
