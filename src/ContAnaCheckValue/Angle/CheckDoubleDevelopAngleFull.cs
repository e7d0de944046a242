/*
 * Check value for an angle over the full double range, passing 4 as the digit count and AngleFull
 * as the unit type.
 */
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle
{
    /// <summary>
    /// チェック用角度展開クラス
    /// 
    /// 角度_フル範囲
    /// </summary>
    public class CheckDoubleDevelopAngleFull : CheckDoubleContAna
    {
        public CheckDoubleDevelopAngleFull(double dData)
            : base(dData, double.MinValue, double.MaxValue, 4, UnitManager.E_ValueType.AngleFull)
        {
        }
    }
}
