// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Calc.PointArrayData
{
    /// <summary>Base of the result codes of point array calculations.</summary>
    public abstract class CalcPointArrayErrorCode : CalcErrorCode
    {
        /// <summary>Only the code classes make values.</summary>
        protected CalcPointArrayErrorCode() { }
    }
}
