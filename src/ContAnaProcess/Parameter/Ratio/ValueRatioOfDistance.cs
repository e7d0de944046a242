/*
 * Represents a distance ratio characteristic. The base ParameterValue receives its check value,
 * resource key, dimension line settings, collation settings and fixed drawing position. This class
 * reports a ratio tolerance type, uses the actual value as its operation result, and sets the
 * collation nominal from the actual value, rounded according to the system setting.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Operation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Operation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Ratio
{
    /// <summary>距離の比
    /// </summary>
    [Serializable()]
    public class ValueRatioOfDistance : ParameterValue
    {
        #region コンストラクタ
        /// <summary>コンストラクタ
        /// </summary>
        public ValueRatioOfDistance()
            : base(new CheckDoubleOperationFull(0.0), "Res_RatioOfDistance",
                   new DimensionLineCond(), new CalcCollationCondOperation(), new DimensionLineDrawFixedPosition())
        {
        }
        #endregion

        #region 規格照合情報初期化
        /// <summary>規格照合情報初期化
        /// </summary>
        public override void InitCollationInfo()
        {
            // The setting is read as an int. A value of 0 leaves the value unrounded; any other
            // value N rounds with N - 1 as the ToRound argument, so a setting of 3 passes 2.
            var E_RoundType = (int)ContAnaSystemCond.GetInstance.PlaceNumberRoundOffCond.ValueOperation;
            // 0:変更しない
            if (E_RoundType == 0)
            {
                this.CalcCollationCond.Nominal = this.Actual;
                return;
            }
            // Converts to the system unit before rounding and back afterwards, with 8 as the
            // second argument both times, so rounding is applied to the system-unit value.
            var actValue = UnitManager.UnitChange(UnitManager.E_ValueType.Double).ToSystem(this.Actual, 8);
            var actRound = UnitChangeFunction.ToRound(actValue, E_RoundType - 1);
            this.CalcCollationCond.Nominal = UnitManager.UnitChange(UnitManager.E_ValueType.Double).FromSystem(actRound, 8);
        }

        #endregion

        #region ToleranceLengthType（比）
        /// <summary>許容範囲方式（比）
        /// </summary>
        public override E_ToleranceLengthType ToleranceLengthType
        {
            get { return E_ToleranceLengthType.Ratio; }
        }
        #endregion

        #region OperationData
        /// <summary>特性値演算
        /// </summary>
        public override double OperationData
        {
            // Returns Actual unchanged, with no further calculation on the ratio.
            get { return this.Actual; }
        }
        #endregion
    }
}
