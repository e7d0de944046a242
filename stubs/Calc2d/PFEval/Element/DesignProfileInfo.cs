// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.PFEval.Element
{
    /// <summary>Design profile: points with evaluation directions, and their segments.</summary>
    public partial class DesignProfileInfo
    {
        /// <summary>Design points and segments.</summary>
        public DesignProfileInfo(PFEvalPointArray2d oDesignedData, PFEvalSegmentInfo[] oSegments) { DesignedData = oDesignedData; Segments = oSegments; }

        /// <summary>Design points.</summary>
        public PFEvalPointArray2d DesignedData { get; private set; }
        /// <summary>Segments.</summary>
        public PFEvalSegmentInfo[] Segments { get; private set; }

        /// <summary>Segment holding the design point nIndex (the last one when none holds it).</summary>
        public PFEvalSegmentInfo SearchSegment(int nIndex)
        {
            foreach (var o in Segments) if (o.SegmentStartPoint <= nIndex && nIndex <= o.SegmentEndPoint) return o;
            return Segments.Length == 0 ? null : Segments[Segments.Length - 1];
        }
    }
}
