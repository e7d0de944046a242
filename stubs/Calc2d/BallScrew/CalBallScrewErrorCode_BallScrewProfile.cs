// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.BallScrew
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalBallScrewErrorCode_BallScrewProfile : CalcErrorCode
    {
        private CalBallScrewErrorCode_BallScrewProfile() { }

        /// <summary>NoCalc.</summary>
        public static readonly CalBallScrewErrorCode_BallScrewProfile NoCalc = new CalBallScrewErrorCode_BallScrewProfile();
        /// <summary>NoEffectData.</summary>
        public static readonly CalBallScrewErrorCode_BallScrewProfile NoEffectData = new CalBallScrewErrorCode_BallScrewProfile();
    }
}
