// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation
{
    /// <summary>Thrown when the receiver cancels an interpolation.</summary>
    public partial class InterpolationCancelException : System.Exception
    {
        /// <summary>Cancelled at point nCount.</summary>
        public InterpolationCancelException(int nCount) : base("interpolation cancelled after " + nCount + " points") { }
    }
}
