using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis
{
    /// <summary>
    /// X axis value above zero: 0.0001 is the smallest step at 4 digits.
    /// </summary>
    public class CheckDoubleXGreater0ToPlusLimit : CheckDoubleContAna
    {
        public CheckDoubleXGreater0ToPlusLimit(double dData)
            : base(dData, 0.0001, 9999999.9999, 4, UnitManager.E_ValueType.E_ValueSelrazoStep)
        {
        }
    }
}
