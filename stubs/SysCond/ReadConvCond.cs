// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond
{
    /// <summary>
    /// Conditions of a CAD file conversion: up to three line and three arc conditions (the first whose range
    /// fits an element is used), the side of the evaluation direction, and whether elements join in file order.
    /// </summary>
    public partial class ReadConvCond
    {
        /// <summary>First line condition (null: none).</summary>
        public CdcCalcLineCond LineCond01 { get; set; }

        /// <summary>Second line condition (null: none).</summary>
        public CdcCalcLineCond LineCond02 { get; set; }

        /// <summary>Third line condition (null: none).</summary>
        public CdcCalcLineCond LineCond03 { get; set; }

        /// <summary>First arc condition (null: none).</summary>
        public CdcCalcArcCond ArcCond01 { get; set; }

        /// <summary>Second arc condition (null: none).</summary>
        public CdcCalcArcCond ArcCond02 { get; set; }

        /// <summary>Third arc condition (null: none).</summary>
        public CdcCalcArcCond ArcCond03 { get; set; }

        /// <summary>Side of the evaluation direction seen along the profile: an enum value named Left or Right.</summary>
        public System.Enum DirCond { get; set; }

        /// <summary>True: elements join in file order; false: by matching end points.</summary>
        public bool IsConnectReadOrder { get; set; }
    }
}
