// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.PFEval.Element
{
    /// <summary>Evaluation settings of a range of design points.</summary>
    public partial class PFEvalSegmentInfo
    {
        /// <summary>Range nStart..nEnd evaluated (when bEnabled) by eType with tolerances dUpper/dLower, matching within dEffectRange (0: any distance).</summary>
        public PFEvalSegmentInfo(bool bEnabled, int nStart, int nEnd, ComparisonType eType, double dUpper = 0.0, double dLower = 0.0, double dEffectRange = 0.0)
        {
            Enabled = bEnabled;
            SegmentStartPoint = nStart;
            SegmentEndPoint = nEnd;
            ComparisonType = eType;
            UpperLimit = dUpper;
            LowerLimit = dLower;
            EffectRange = dEffectRange;
        }

        /// <summary>True when the tolerances apply.</summary>
        public bool Enabled { get; private set; }
        /// <summary>First design point.</summary>
        public int SegmentStartPoint { get; private set; }
        /// <summary>Last design point.</summary>
        public int SegmentEndPoint { get; private set; }
        /// <summary>Direction in which deviations are taken.</summary>
        public ComparisonType ComparisonType { get; private set; }
        /// <summary>Upper tolerance.</summary>
        public double UpperLimit { get; private set; }
        /// <summary>Lower tolerance.</summary>
        public double LowerLimit { get; private set; }
        /// <summary>Largest distance at which a measured point still matches (0: any).</summary>
        public double EffectRange { get; private set; }
    }
}
