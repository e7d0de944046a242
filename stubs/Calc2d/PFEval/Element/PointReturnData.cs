// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.PFEval.Element
{
    /// <summary>Result of one design point: deviation of the measured profile and its tolerances.</summary>
    public partial class PointReturnData
    {
        /// <summary>Judgement of a design point.</summary>
        public enum E_Status
        {
            /// <summary>Within tolerance.</summary>
            OK,
            /// <summary>Out of tolerance.</summary>
            NG,
            /// <summary>Out of tolerance (point list).</summary>
            NG_Points,
            /// <summary>No measured profile matched.</summary>
            InvalidData,
            /// <summary>Not evaluated.</summary>
            Unused,
            /// <summary>No measured profile matched: InvalidData under the name that the collation lists and point counts use.</summary>
            ERROR = InvalidData,
            /// <summary>Out of tolerance: NG under the name that the line collation view's NG-only display uses.</summary>
            NgData = NG
        }

        /// <summary>Empty result at the origin.</summary>
        public PointReturnData() { PointData = new PFEvalPoint2d(0.0, 0.0, new Vector2d(0.0, 1.0)); IsValid = true; IsUsed = true; }

        /// <summary>Design point with its evaluation direction.</summary>
        public PFEvalPoint2d PointData { get; set; }
        /// <summary>Deviation of the measured profile along the evaluation direction.</summary>
        public double Deviation { get; set; }
        /// <summary>Upper tolerance.</summary>
        public double UpperLimit { get; set; }
        /// <summary>Lower tolerance.</summary>
        public double LowerLimit { get; set; }
        /// <summary>False when no measured profile matched.</summary>
        public bool IsValid { get; set; }
        /// <summary>False when the point lies outside the evaluated ranges.</summary>
        public bool IsUsed { get; set; }

        /// <summary>Judgement of the deviation against the tolerances.</summary>
        public E_Status Status()
        {
            if (!IsUsed) return E_Status.Unused;
            if (!IsValid) return E_Status.InvalidData;
            return JudgeConstant.IsGreaterThan(Deviation, UpperLimit) || JudgeConstant.IsLessThan(Deviation, LowerLimit) ? E_Status.NG : E_Status.OK;
        }
        /// <summary>Measured point: the design point moved by the deviation.</summary>
        public IRPoint2d MeasurePoint() { return Along(Deviation); }
        /// <summary>Design point moved by the deviation times dZoom.</summary>
        public IRPoint2d DeviationPoint(double dZoom) { return Along(Deviation * dZoom); }
        /// <summary>Design point moved by the lower tolerance times dZoom.</summary>
        public IRPoint2d LowerPoint(double dZoom) { return Along(LowerLimit * dZoom); }
        /// <summary>Design point moved by the upper tolerance times dZoom.</summary>
        public IRPoint2d UpperPoint(double dZoom) { return Along(UpperLimit * dZoom); }

        private Point2d Along(double d) { return new Point2d(PointData.X + d * PointData.EvalDirection.X, PointData.Z + d * PointData.EvalDirection.Z); }
    }
}
