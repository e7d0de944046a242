/*
 * Base for deviation parameters: it fixes the value check to the full deviation range and, at
 * collation setup, copies Actual into the condition's Nominal. When the deviation rounding setting
 * is non-zero, the value is rounded in the system unit first. Subclasses that pin Nominal to zero,
 * or that skip collation, override InitCollationInfo.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Deviation;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation
{
    /// <summary>
    /// 偏芯パラメータクラスです。
    /// </summary>（
    [Serializable]
    public abstract class ParameterDeviation : ParameterLength
    {
        /// <summary>
        /// 偏芯パラメータのコンストラクタです。
        /// </summary>
        /// <param name="reskey">リソースキー</param>
        /// <param name="oDimensionLineCond">寸法線条件値</param>
        /// <param name="oCalcCollationCondDeviation">比較計算チェック条件</param>
        /// <param name="oDimensionLineDraw">寸法線描画オブジェクト</param>
        protected ParameterDeviation(string reskey, DimensionLineCond oDimensionLineCond, CalcCollationCond oCalcCollationCondDeviation, DimensionLineDraw oDimensionLineDraw)
            : base(new CheckDoubleDeviationFull(0.0), reskey, oDimensionLineCond, oCalcCollationCondDeviation, oDimensionLineDraw)
        {
            //none
        }

        /// <summary>
        /// Reads the deviation rounding setting from the shared system condition on each call, so a
        /// changed setting takes effect at the next initialisation.
        /// </summary>
        public override void InitCollationInfo()
        {
            //銘板表示データを算出
            int round = (int)ContAnaSystemCond.GetInstance.PlaceNumberRoundOffCond.ValueDeviation;

            //なし
            if (round == 0)
            {
                // A setting of 0 means no rounding, and the measured value becomes the nominal
                // unchanged.
                CalcCollationCond.Nominal = this.Actual;
                return;
            }

            // Actual is converted to the system unit, rounded with round - 1 as the digit argument
            // and converted back with the same unit type; for example, a setting of 3 passes 2 to
            // ToRound.
            double valueSystem = UnitManager.UnitChange(UnitManager.E_ValueType.ContAnaValueDeviation).ToSystem(this.Actual);
            double resultSystem = UnitChangeFunction.ToRound(valueSystem, round - 1);
            CalcCollationCond.Nominal = UnitManager.UnitChange(UnitManager.E_ValueType.ContAnaValueDeviation).FromSystem(resultSystem);
        }
    }
}
