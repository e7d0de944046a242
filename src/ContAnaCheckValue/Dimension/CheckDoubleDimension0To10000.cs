using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension
{
    /// <summary>
    /// Accepts dimensions from 0 to 10000 inclusive, with 4 digits.
    /// </summary>
    public class CheckDoubleDimension0To10000 : CheckDoubleContAna
    {
        public CheckDoubleDimension0To10000(double dData)
            : base(dData, 0, 10000, 4, UnitManager.E_ValueType.E_ValueDimensionStep)
        {
        }
    }
}
