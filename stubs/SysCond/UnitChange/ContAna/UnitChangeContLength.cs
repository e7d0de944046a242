// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.UnitChange.ContAna
{
    /// <summary>
    /// Lengths: stored in µm, shown in mm or inch after UnitManager.LengthUnit.
    /// </summary>
    public class UnitChangeContLength : UnitChangeScale
    {
        /// <summary>A length unit change.</summary>
        public UnitChangeContLength()
            : this(0)
        {
        }

        /// <summary>A length unit change whose values carry their digit count in a unit nDigitOffset places finer than mm (µm: 3).</summary>
        public UnitChangeContLength(int nDigitOffset)
            : base(1.0, null, nDigitOffset)
        {
        }

        /// <summary>µm to mm, or to inch.</summary>
        protected override double Factor
        {
            get { return IsInch ? UnitChangeFunction.UMToInch(1.0) : UnitChangeFunction.UMToMM(1.0); }
        }

        /// <summary>An inch has one digit more.</summary>
        protected override int DigitOffset
        {
            get { return base.DigitOffset + (IsInch ? 1 : 0); }
        }

        /// <summary>"mm" or "inch".</summary>
        public override string UnitString
        {
            get { return IsInch ? "inch" : "mm"; }
        }

        private static bool IsInch
        {
            get { return UnitManager.LengthUnit == E_LengthUnitType.Inch; }
        }
    }
}
