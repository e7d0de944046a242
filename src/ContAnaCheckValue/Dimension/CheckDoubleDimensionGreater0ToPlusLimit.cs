using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension
{
    /// <summary>
    /// The lower bound 0.0001 is one unit in the 4th digit, so zero is excluded.
    /// </summary>
    public class CheckDoubleDimensionGreater0ToPlusLimit : CheckDoubleContAna
    {
        public CheckDoubleDimensionGreater0ToPlusLimit(double dData)
            : base(dData, 0.0001, 9999999.9999, 4, UnitManager.E_ValueType.E_ValueDimensionStep)
        {
        }
    }
}
