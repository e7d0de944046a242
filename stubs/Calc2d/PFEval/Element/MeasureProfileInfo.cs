// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.PFEval.Element
{
    /// <summary>Measured profile: points, the indices after which the profile breaks, and where its parts begin.</summary>
    public partial class MeasureProfileInfo
    {
        /// <summary>Points and break indices.</summary>
        public MeasureProfileInfo(IRPointArray2d oPoints, List<int> nDiscontinuity) : this(oPoints, nDiscontinuity, null) { }
        /// <summary>Points, break indices and start indices of the parts.</summary>
        public MeasureProfileInfo(IRPointArray2d oPoints, List<int> nDiscontinuity, int[] nScopeIndex)
        {
            MeasuredDataArray = oPoints;
            Discontinuity = new HashSet<int>(nDiscontinuity ?? new List<int>());
            if (nScopeIndex != null) foreach (int n in nScopeIndex) if (n > 0) Discontinuity.Add(n - 1);
        }

        /// <summary>Measured points.</summary>
        public IRPointArray2d MeasuredDataArray { get; private set; }
        /// <summary>Indices i where the profile does not continue from point i to i + 1.</summary>
        public HashSet<int> Discontinuity { get; private set; }
    }
}
