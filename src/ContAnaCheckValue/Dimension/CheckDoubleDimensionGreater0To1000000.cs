/*
 * Range checker for a Dimension value from 0.1 to 1000000 with 4 digits, so positive values below
 * 0.1 are rejected.
 */
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension
{
    internal class CheckDoubleDimensionGreater0To1000000 : CheckDoubleContAna
    {
        public CheckDoubleDimensionGreater0To1000000(double dData) :
            base(dData, 0.1, 1000000, 4, UnitManager.E_ValueType.Dimension)
        { }
    }
}
