// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Read-only point in the XZ plane.</summary>
    public partial interface IRPoint2d : IRTuple2d
    {
        /// <summary>Distance from the origin.</summary>
        double R { get; }
        /// <summary>Polar angle from the X axis (radian, -π..π).</summary>
        double A { get; }
        /// <summary>Distance to another point.</summary>
        double Distance(IRPoint2d oPoint);
        /// <summary>Squared distance to another point.</summary>
        double DistanceSquared(IRPoint2d oPoint);
        /// <summary>True when both coordinates differ by no more than dEpsilon.</summary>
        bool EpsilonEquals(IRPoint2d oPoint, double dEpsilon);
        /// <summary>True when both coordinates are equal within the length tolerance.</summary>
        bool IsEqualXZPoint(IRPoint2d oPoint);
    }
}
