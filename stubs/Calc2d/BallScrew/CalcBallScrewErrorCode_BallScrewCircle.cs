// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.BallScrew
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcBallScrewErrorCode_BallScrewCircle : CalcErrorCode
    {
        private CalcBallScrewErrorCode_BallScrewCircle() { }

        /// <summary>NoCalc.</summary>
        public static readonly CalcBallScrewErrorCode_BallScrewCircle NoCalc = new CalcBallScrewErrorCode_BallScrewCircle();
        /// <summary>NoEffectData.</summary>
        public static readonly CalcBallScrewErrorCode_BallScrewCircle NoEffectData = new CalcBallScrewErrorCode_BallScrewCircle();
        /// <summary>FailRange.</summary>
        public static readonly CalcBallScrewErrorCode_BallScrewCircle FailRange = new CalcBallScrewErrorCode_BallScrewCircle();
        /// <summary>NoLeftCircle.</summary>
        public static readonly CalcBallScrewErrorCode_BallScrewCircle NoLeftCircle = new CalcBallScrewErrorCode_BallScrewCircle();
        /// <summary>NoRightCircle.</summary>
        public static readonly CalcBallScrewErrorCode_BallScrewCircle NoRightCircle = new CalcBallScrewErrorCode_BallScrewCircle();
        /// <summary>WrongLeftRightCirclePosition.</summary>
        public static readonly CalcBallScrewErrorCode_BallScrewCircle WrongLeftRightCirclePosition = new CalcBallScrewErrorCode_BallScrewCircle();
        /// <summary>WrongSampleCenter.</summary>
        public static readonly CalcBallScrewErrorCode_BallScrewCircle WrongSampleCenter = new CalcBallScrewErrorCode_BallScrewCircle();
        /// <summary>WrongSampleConstRadius.</summary>
        public static readonly CalcBallScrewErrorCode_BallScrewCircle WrongSampleConstRadius = new CalcBallScrewErrorCode_BallScrewCircle();
        /// <summary>WrongSampleRadius.</summary>
        public static readonly CalcBallScrewErrorCode_BallScrewCircle WrongSampleRadius = new CalcBallScrewErrorCode_BallScrewCircle();
    }
}
