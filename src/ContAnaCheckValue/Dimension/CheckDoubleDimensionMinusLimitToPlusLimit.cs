using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension
{
    /// <summary>
    /// Accepts dimensions from -9999999.9999 to 9999999.9999, symmetric around zero.
    /// </summary>
    public class CheckDoubleDimensionMinusLimitToPlusLimit : CheckDoubleContAna
    {
        public CheckDoubleDimensionMinusLimitToPlusLimit(double dData)
            : base(dData, -9999999.9999, 9999999.9999, 4, UnitManager.E_ValueType.E_ValueDimensionStep)
        {
        }
    }
}
