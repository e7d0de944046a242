// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond
{
    /// <summary>
    /// CAD conversion rule for arcs.
    /// </summary>
    public class CdcCalcArcCond : CdcCalcRangeCond<E_CdcArcCondType>
    {
        /// <summary>Rule of kind eType for radii in [dMin, dMax] with the fixed nominal dNominal.</summary>
        public CdcCalcArcCond(E_CdcArcCondType eType, double dMin, double dMax, double dNominal)
            : base(eType, dMin, dMax, dNominal)
        {
        }
    }
}
