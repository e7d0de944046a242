// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Element.Exception
{
    /// <summary>Thrown by an element operation that cannot give a result; ErrorCode says why.</summary>
    public partial class ElementException : System.Exception
    {
        /// <summary>Exception carrying oErrorCode.</summary>
        public ElementException(CalcErrorCode oErrorCode) : base(oErrorCode.GetType().Name) { ErrorCode = oErrorCode; }

        /// <summary>Why the operation failed.</summary>
        public CalcErrorCode ErrorCode { get; private set; }
    }
}
