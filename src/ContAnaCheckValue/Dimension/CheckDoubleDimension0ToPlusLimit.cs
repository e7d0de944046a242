using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension
{
    /// <summary>
    /// Accepts dimensions from 0 to 9999999.9999; zero is allowed.
    /// </summary>
    public class CheckDoubleDimension0ToPlusLimit : CheckDoubleContAna
    {
        public CheckDoubleDimension0ToPlusLimit(double dData)
            : base(dData, 0, 9999999.9999, 4, UnitManager.E_ValueType.E_ValueDimensionStep)
        {
        }
    }
}
