// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.PFEval.BestFit
{
    /// <summary>How a best fit ended.</summary>
    public enum ErrorCode
    {
        /// <summary>Converged.</summary>
        NoError = 0,
        /// <summary>Converged.</summary>
        None = NoError,
        /// <summary>Too many breaks in the measured profile.</summary>
        DiscontinuePointMaxOver,
        /// <summary>A point has no usable value.</summary>
        IrregularPoint,
        /// <summary>Not converged within the iteration limit.</summary>
        MaximumCount,
        /// <summary>The calculation gave no number.</summary>
        NaN,
        /// <summary>The rotation went beyond a quarter turn.</summary>
        OverRotato,
        /// <summary>No pair left to fit.</summary>
        StepLimit,
        /// <summary>Stopped by the user.</summary>
        Stop
    }
}
