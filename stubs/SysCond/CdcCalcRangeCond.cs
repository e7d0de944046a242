// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond
{
    /// <summary>
    /// A CAD conversion rule: size range [Min, Max] (mm) and the nominal that Type fixes.
    /// </summary>
    public abstract class CdcCalcRangeCond<T>
    {
        /// <summary>Rule of kind eType for sizes in [dMin, dMax] with the fixed nominal dNominal.</summary>
        protected CdcCalcRangeCond(T eType, double dMin, double dMax, double dNominal)
        {
            Type = eType;
            Min = dMin;
            Max = dMax;
            Nominal = dNominal;
        }

        /// <summary>What the nominal fixes.</summary>
        public T Type { get; }

        /// <summary>Smallest size (mm).</summary>
        public double Min { get; }

        /// <summary>Largest size (mm).</summary>
        public double Max { get; }

        /// <summary>Fixed nominal: angle (degree), length (mm) or point count.</summary>
        public double Nominal { get; }
    }
}
