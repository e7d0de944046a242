// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.SysCond
{
    /// <summary>
    /// Conditions of a CAD file conversion: three line rules, three arc rules, the normal direction and read order.
    /// </summary>
    public class ReadConvCond
    {
        /// <summary>Line rule 1.</summary>
        public CdcCalcLineCond LineCond01 { get; set; }

        /// <summary>Line rule 2.</summary>
        public CdcCalcLineCond LineCond02 { get; set; }

        /// <summary>Line rule 3.</summary>
        public CdcCalcLineCond LineCond03 { get; set; }

        /// <summary>Arc rule 1.</summary>
        public CdcCalcArcCond ArcCond01 { get; set; }

        /// <summary>Arc rule 2.</summary>
        public CdcCalcArcCond ArcCond02 { get; set; }

        /// <summary>Arc rule 3.</summary>
        public CdcCalcArcCond ArcCond03 { get; set; }

        /// <summary>Normal direction of the contour.</summary>
        public Enum DirCond { get; set; }

        /// <summary>True to connect the elements in the order read.</summary>
        public bool IsConnectReadOrder { get; set; }
    }
}
