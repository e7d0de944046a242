// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.PFEval.PeakBestFit
{
    /// <summary>Move of a peak best fit: new origin (shift) and new X axis angle.</summary>
    public partial class PeakBestFitResult
    {
        /// <summary>No move.</summary>
        public PeakBestFitResult() { MoveParalell = new Vector2d(); MoveAngle = new Angle2d(); }

        /// <summary>Shift: the new origin.</summary>
        public Vector2d MoveParalell { get; set; }
        /// <summary>Angle of the new X axis.</summary>
        public Angle2d MoveAngle { get; set; }
    }
}
