/*
 * Base for distance parameters: it fixes the value check to the full dimension range and reports
 * length as the tolerance kind. At collation setup it copies Actual into the condition's Nominal,
 * rounding it in the system unit when the dimension rounding setting is non-zero. Its concrete
 * subclasses only choose a resource key, a collation condition and a drawing object, and the
 * ParameterDimensionNone branch switches collation off.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// 距離パラメータクラスです。
    /// </summary>（
    [Serializable]
    public abstract class ParameterDimension : ParameterLength
    {
        /// <summary>
        /// 距離パラメータのコンストラクタです。
        /// </summary>
        /// <param name="reskey">リソースキー</param>
        /// <param name="oDimensionLineCond">寸法線条件値</param>
        /// <param name="oCalcCollationCond">比較計算チェック条件</param>
        /// <param name="oDimensionLineDraw">寸法線描画オブジェクト</param>
        protected ParameterDimension(string reskey, DimensionLineCond oDimensionLineCond, CalcCollationCond oCalcCollationCond, DimensionLineDraw oDimensionLineDraw)
            : base(new CheckDoubleDimensionFull(0.0), reskey, oDimensionLineCond, oCalcCollationCond, oDimensionLineDraw)
        {
            //none
        }

        /// <summary>
        /// Uses the dimension rounding setting and unit type, where the deviation, X, Z and
        /// operation bases each read their own.
        /// </summary>
        public override void InitCollationInfo()
        {
            int round = (int)ContAnaSystemCond.GetInstance.PlaceNumberRoundOffCond.ValueDimension;

            //なし
            if (round == 0)
            {
                // A setting of 0 means no rounding, and the raw measured value becomes the
                // nominal.
                CalcCollationCond.Nominal = this.Actual;
                return;
            }

            // Converts to the system unit, rounds with round - 1 as the digit argument and
            // converts back; for example, a setting of 1 passes 0 to ToRound.
            double valueSystem = UnitManager.UnitChange(UnitManager.E_ValueType.ContAnaValueDimension).ToSystem(this.Actual);
            double resultSystem = UnitChangeFunction.ToRound(valueSystem, round - 1);
            //Actualの値を代入
            CalcCollationCond.Nominal = UnitManager.UnitChange(UnitManager.E_ValueType.ContAnaValueDimension).FromSystem(resultSystem);
        }

        /// <summary>
        /// このパラメータにおける公差の種類を取得します（読取専用）。
        /// </summary>
        public override Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common.E_ToleranceLengthType ToleranceLengthType
        {
            // Same length tolerance kind as the X and Z axis bases.
            get { return Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common.E_ToleranceLengthType.Length; } //長さ
        }
    }
}
