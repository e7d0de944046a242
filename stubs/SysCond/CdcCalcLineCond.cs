// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond
{
    /// <summary>
    /// CAD conversion rule for lines.
    /// </summary>
    public class CdcCalcLineCond : CdcCalcRangeCond<E_CdcLineCondType>
    {
        /// <summary>Rule of kind eType for lengths in [dMin, dMax] with the fixed nominal dNominal.</summary>
        public CdcCalcLineCond(E_CdcLineCondType eType, double dMin, double dMax, double dNominal)
            : base(eType, dMin, dMax, dNominal)
        {
        }
    }
}
