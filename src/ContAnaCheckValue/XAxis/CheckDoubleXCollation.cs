/*
 * Range checker for computed X results, accepting -100000000 to 100000000 with 4 digits and the X
 * value type.
 */
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis
{
    /// <summary>
    /// LengthX(計算結果のX軸のチェッククラス)
    /// </summary>
    public class CheckDoubleXCollation : CheckDoubleContAna
    {
        public CheckDoubleXCollation(double dData) :
            base(dData, -100000000, 100000000, 4, UnitManager.E_ValueType.X)
        { }
    }
}
