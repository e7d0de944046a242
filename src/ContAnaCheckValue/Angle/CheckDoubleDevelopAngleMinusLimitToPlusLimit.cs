/*
 * Check value for an angle limited to -10000 to 10000 degrees; the bounds are converted to
 * radians, about ±174.53, before they reach the base.
 */
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle
{
    /// <summary>
    /// チェック用角度展開クラス
    /// 
    /// 角度_-1万度～1万度の範囲
    /// </summary>
    public class CheckDoubleDevelopAngleMinusLimitToPlusLimit : CheckDoubleContAna
    {
        public CheckDoubleDevelopAngleMinusLimitToPlusLimit(double dData)
            : base(dData, UnitChangeFunction.DegreeToRadian(-10000), UnitChangeFunction.DegreeToRadian(10000), 4, UnitManager.E_ValueType.AngleFull)
        {
        }
    }
}
