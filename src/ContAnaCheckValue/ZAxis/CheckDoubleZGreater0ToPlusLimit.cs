using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis
{
    /// <summary>
    /// Z axis value above zero: 0.0001 is the smallest step at 4 digits.
    /// </summary>
    public class CheckDoubleZGreater0ToPlusLimit : CheckDoubleContAna
    {
        public CheckDoubleZGreater0ToPlusLimit(double dData)
            : base(dData, 0.0001, 9999999.9999, 4, UnitManager.E_ValueType.E_ValueZStep)
        {
        }
    }
}
