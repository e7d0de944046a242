// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.PFEval.Exception
{
    /// <summary>Thrown by a design-data evaluation that cannot give a result; ErrorCode says why.</summary>
    public partial class PFEvalException : System.Exception
    {
        /// <summary>Exception carrying oErrorCode.</summary>
        public PFEvalException(CalcErrorCode oErrorCode) : base(oErrorCode.GetType().Name) { ErrorCode = oErrorCode; }

        /// <summary>Why the evaluation failed.</summary>
        public CalcErrorCode ErrorCode { get; private set; }
    }
}
