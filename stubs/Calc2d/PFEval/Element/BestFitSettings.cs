// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.PFEval.Element
{
    /// <summary>What a best fit may move and when it stops.</summary>
    public partial class BestFitSettings
    {
        /// <summary>Start by matching the centres of gravity.</summary>
        public bool AdjustGravityCenter { get; set; }
        /// <summary>Start by matching the main axes.</summary>
        public bool AdjustMainAxis { get; set; }
        /// <summary>Shift along X allowed.</summary>
        public bool MoveX { get; set; }
        /// <summary>Shift along Z allowed.</summary>
        public bool MoveZ { get; set; }
        /// <summary>Rotation allowed.</summary>
        public bool Rotate { get; set; }
        /// <summary>Converged when a shift step is below this.</summary>
        public double MoveStepLimit { get; set; }
        /// <summary>Converged when a rotation step is below this (radian).</summary>
        public double RotationStepLimit { get; set; }
        /// <summary>Pairs farther apart than this are left out (0: none left out).</summary>
        public double BorderWidth { get; set; }
    }
}
