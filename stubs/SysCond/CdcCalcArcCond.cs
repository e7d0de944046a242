// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond
{
    /// <summary>
    /// How CAD conversion turns arcs whose radius (mm) lies in [Min, Max] into points.
    /// </summary>
    public partial class CdcCalcArcCond
    {
        /// <summary>
        /// Condition of a type for a radius range; dValue is the angle pitch (degrees), the arc-length pitch (mm),
        /// the point count, or the largest chord deviation (mm).
        /// </summary>
        public CdcCalcArcCond(E_CdcArcCondType eType, double dMin, double dMax, double dValue)
        {
            this.Type = eType;
            this.Min = dMin;
            this.Max = dMax;
            this.Value = dValue;
        }

        /// <summary>Pitch by angle, by arc length, fixed point count, or chord deviation (Range).</summary>
        public E_CdcArcCondType Type { get; private set; }

        /// <summary>Smallest radius (mm) the condition applies to.</summary>
        public double Min { get; private set; }

        /// <summary>Largest radius (mm) the condition applies to.</summary>
        public double Max { get; private set; }

        /// <summary>Angle pitch (degrees), arc-length pitch (mm), point count or chord deviation (mm).</summary>
        public double Value { get; private set; }
    }
}
