// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Smoothing
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcPointArrayErrorCode_Smoothing : CalcPointArrayErrorCode
    {
        private CalcPointArrayErrorCode_Smoothing() { }

        /// <summary>ParameterError.</summary>
        public static readonly CalcPointArrayErrorCode_Smoothing ParameterError = new CalcPointArrayErrorCode_Smoothing();
    }
}
