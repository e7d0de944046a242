// Stand-in for the maker's CalcSurf surface-calculation library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.Filter;

namespace Brasanor.Selrazo.CalcSurf.CalcContAna
{
    /// <summary>Output of a profile filter.</summary>
    public class CalcLSFilterContAnaResult
    {
        /// <summary>Result code and filtered profile (null unless CommandResultOK).</summary>
        public CalcLSFilterContAnaResult(EResult eResult, IRPointArray2d oData) { Result = eResult; LsData = oData; }

        /// <summary>Result code.</summary>
        public EResult Result { get; private set; }
        /// <summary>Filtered profile.</summary>
        public IRPointArray2d LsData { get; private set; }
    }
}
