/*
 * Declares a Number-typed value with the full double range and zero digits, starting from the
 * given data.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Number
{
    public class CheckDoubleNumberFull : CheckDoubleContAna
    {
        public CheckDoubleNumberFull(double dData) 
            : base(dData, double.MinValue, double.MaxValue, 0, SysCond.UnitChange.UnitManager.E_ValueType.Number)
        {
        }
    }
}
