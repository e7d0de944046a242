// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Exception
{
    /// <summary>Base of the result codes that the calculations throw with TimsCalcException.</summary>
    public abstract class CalcErrorCode
    {
        /// <summary>Only the code classes make values.</summary>
        protected CalcErrorCode() { }
    }
}
