/*
 * Range checker for computed deviation results, accepting -100000000 to 100000000 with 4 digits
 * and the Deviation value type.
 */
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Deviation
{
    /// <summary>
    /// LengthDeviation(計算結果)のチェッククラス
    /// </summary>
    public class CheckDoubleDeviationCollation : CheckDoubleContAna
    {
        public CheckDoubleDeviationCollation(double dData) :
            base(dData, -100000000, 100000000, 4, UnitManager.E_ValueType.Deviation)
        { }
    }
}
