// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond
{
    /// <summary>
    /// How CAD conversion turns lines whose length (mm) lies in [Min, Max] into points.
    /// </summary>
    public partial class CdcCalcLineCond
    {
        /// <summary>
        /// Condition of a type for a length range; dValue is the point pitch (mm) or the point count.
        /// </summary>
        public CdcCalcLineCond(E_CdcLineCondType eType, double dMin, double dMax, double dValue)
        {
            this.Type = eType;
            this.Min = dMin;
            this.Max = dMax;
            this.Value = dValue;
        }

        /// <summary>Pitch by length or fixed point count.</summary>
        public E_CdcLineCondType Type { get; private set; }

        /// <summary>Smallest line length (mm) the condition applies to.</summary>
        public double Min { get; private set; }

        /// <summary>Largest line length (mm) the condition applies to.</summary>
        public double Max { get; private set; }

        /// <summary>Point pitch (mm) or point count.</summary>
        public double Value { get; private set; }
    }
}
