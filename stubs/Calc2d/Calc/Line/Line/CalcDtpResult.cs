// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Calc2d.Calc.Line.Line
{
    /// <summary>Overall judgement of several results: NG outranks NC, NC outranks OK.</summary>
    public partial class CalcDtpResult
    {
        /// <summary>Overall judgement so far.</summary>
        public E_DtpResult DtpResult { get; private set; }

        /// <summary>Starts over at OK.</summary>
        public void Init() { DtpResult = E_DtpResult.OK; }

        /// <summary>Takes in one result.</summary>
        public void AddResult(E_DtpResult eResult)
        {
            if (eResult == E_DtpResult.NG || DtpResult == E_DtpResult.NG) DtpResult = E_DtpResult.NG;
            else if (eResult == E_DtpResult.NC) DtpResult = E_DtpResult.NC;
        }
    }
}
