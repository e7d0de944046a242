using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis
{
    /// <summary>
    /// Accepts X axis values from -9999999.9999 to 9999999.9999.
    /// </summary>
    public class CheckDoubleXMinusLimitToPlusLimit : CheckDoubleContAna
    {
        public CheckDoubleXMinusLimitToPlusLimit(double dData)
            : base(dData, -9999999.9999, 9999999.9999, 4, UnitManager.E_ValueType.E_ValueSelrazoStep)
        {
        }
    }
}
