// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.Element.Exception
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcElementErrorCode : CalcErrorCode
    {
        private CalcElementErrorCode() { }

        /// <summary>NoCrossPoint.</summary>
        public static readonly CalcElementErrorCode NoCrossPoint = new CalcElementErrorCode();
        /// <summary>WrongRadiusValue.</summary>
        public static readonly CalcElementErrorCode WrongRadiusValue = new CalcElementErrorCode();
        /// <summary>WrongRange.</summary>
        public static readonly CalcElementErrorCode WrongRange = new CalcElementErrorCode();
    }
}
