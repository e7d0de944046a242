/*
 * Range checker for computed dimension results, accepting -100000000 to 100000000 with 4 digits
 * and the Dimension value type.
 */
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension
{
    /// <summary>
    /// LengthDimension(計算結果)のチェッククラス
    /// </summary>
    public class CheckDoubleDimensionCollation : CheckDoubleContAna
    {
        public CheckDoubleDimensionCollation(double dData) :
            base(dData, -100000000, 100000000, 4, UnitManager.E_ValueType.Dimension)
        { }
    }
}
