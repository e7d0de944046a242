// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Exception
{
    /// <summary>Thrown by a calculation that cannot give a result; ErrorCode says why.</summary>
    public partial class TimsCalcException : System.Exception
    {
        /// <summary>Exception carrying oErrorCode.</summary>
        public TimsCalcException(CalcErrorCode oErrorCode) : base(oErrorCode == null ? "calculation error" : oErrorCode.GetType().Name) { ErrorCode = oErrorCode; }

        /// <summary>Why the calculation failed.</summary>
        public CalcErrorCode ErrorCode { get; private set; }
    }
}
