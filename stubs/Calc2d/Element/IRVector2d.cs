// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Read-only vector in the XZ plane.</summary>
    public partial interface IRVector2d : IRTuple2d
    {
        /// <summary>Angle from the X axis (radian, -π..π).</summary>
        double Angle();
        /// <summary>Signed angle from this vector to oVector (radian, -π..π).</summary>
        double Angle(IRVector2d oVector);
        /// <summary>Scalar (dot) product.</summary>
        double ScalarProduct(IRVector2d oVector);
    }
}
