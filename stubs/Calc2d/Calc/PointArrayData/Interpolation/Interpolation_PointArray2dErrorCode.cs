// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class Interpolation_PointArray2dErrorCode : CalcPointArrayErrorCode
    {
        private Interpolation_PointArray2dErrorCode() { }

        /// <summary>CalcError.</summary>
        public static readonly Interpolation_PointArray2dErrorCode CalcError = new Interpolation_PointArray2dErrorCode();
        /// <summary>ParameterError.</summary>
        public static readonly Interpolation_PointArray2dErrorCode ParameterError = new Interpolation_PointArray2dErrorCode();
    }
}
