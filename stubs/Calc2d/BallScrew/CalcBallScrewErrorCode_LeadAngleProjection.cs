// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Exception;

namespace Brasanor.Selrazo.Calc2d.BallScrew
{
    /// <summary>Result codes of the calculation; each value is a distinct instance compared by reference.</summary>
    public sealed class CalcBallScrewErrorCode_LeadAngleProjection : CalcErrorCode
    {
        private CalcBallScrewErrorCode_LeadAngleProjection() { }

        /// <summary>BasePointNotSet.</summary>
        public static readonly CalcBallScrewErrorCode_LeadAngleProjection BasePointNotSet = new CalcBallScrewErrorCode_LeadAngleProjection();
        /// <summary>CalculationError.</summary>
        public static readonly CalcBallScrewErrorCode_LeadAngleProjection CalculationError = new CalcBallScrewErrorCode_LeadAngleProjection();
        /// <summary>DataOverFlow.</summary>
        public static readonly CalcBallScrewErrorCode_LeadAngleProjection DataOverFlow = new CalcBallScrewErrorCode_LeadAngleProjection();
        /// <summary>DataUnderFlow.</summary>
        public static readonly CalcBallScrewErrorCode_LeadAngleProjection DataUnderFlow = new CalcBallScrewErrorCode_LeadAngleProjection();
        /// <summary>WidthTooBig.</summary>
        public static readonly CalcBallScrewErrorCode_LeadAngleProjection WidthTooBig = new CalcBallScrewErrorCode_LeadAngleProjection();
        /// <summary>WrongLeadAngle.</summary>
        public static readonly CalcBallScrewErrorCode_LeadAngleProjection WrongLeadAngle = new CalcBallScrewErrorCode_LeadAngleProjection();
        /// <summary>ZeroDiameter.</summary>
        public static readonly CalcBallScrewErrorCode_LeadAngleProjection ZeroDiameter = new CalcBallScrewErrorCode_LeadAngleProjection();
        /// <summary>ZeroLead.</summary>
        public static readonly CalcBallScrewErrorCode_LeadAngleProjection ZeroLead = new CalcBallScrewErrorCode_LeadAngleProjection();
        /// <summary>ZeroLeadLength.</summary>
        public static readonly CalcBallScrewErrorCode_LeadAngleProjection ZeroLeadLength = new CalcBallScrewErrorCode_LeadAngleProjection();
        /// <summary>ZeroPitch.</summary>
        public static readonly CalcBallScrewErrorCode_LeadAngleProjection ZeroPitch = new CalcBallScrewErrorCode_LeadAngleProjection();
        /// <summary>ZeroWidth.</summary>
        public static readonly CalcBallScrewErrorCode_LeadAngleProjection ZeroWidth = new CalcBallScrewErrorCode_LeadAngleProjection();
    }
}
