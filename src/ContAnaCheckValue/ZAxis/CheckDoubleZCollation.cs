/*
 * Range checker for computed Z results, accepting -100000000 to 100000000 with 4 digits and the Z
 * value type.
 */
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis
{
    /// <summary>
    /// LengthZ(計算結果のZ軸のチェッククラス)
    /// </summary>
    public class CheckDoubleZCollation : CheckDoubleContAna
    {
        public CheckDoubleZCollation(double dData) :
            base(dData, -100000000, 100000000, 4, UnitManager.E_ValueType.Z)
        { }
    }
}
