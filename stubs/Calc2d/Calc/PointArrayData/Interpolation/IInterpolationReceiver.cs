// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation
{
    /// <summary>Receives the points of an interpolation one by one.</summary>
    public partial interface IInterpolationReceiver
    {
        /// <summary>
        /// Takes a point (dX, dZ); dA and dR are the point's angle (radian) and radius about the origin (for polar
        /// types the polar point's own A = X and R = Z, and dX, dZ its rectangular coordinates about the polar origin);
        /// dDiff is the path length from the start. Returns false to cancel.
        /// </summary>
        bool AddData(double dX, double dZ, double dA, double dR, double dDiff);
    }
}
