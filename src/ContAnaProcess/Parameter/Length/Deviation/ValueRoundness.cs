/*
 * Defines the roundness parameter for a circle, measured as a deviation. It passes the key
 * Res_Roundness, a dimension line condition, a fixed collation condition and a roundness drawer to
 * the base class, and fixes the nominal value and the tolerance length class.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation
{
    /// <summary>
    /// [偏移(基準からの距離)] 円の真円度[mm]測定データクラス
    /// </summary>
    [Serializable]
    public class ValueRoundness : ParameterDeviation
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValueRoundness()
            : base("Res_Roundness", new DimensionLineCond(), new CalcCollationCondDeviation0Fixed(),
                new DimensionLineDrawRoundness())
        {
        }

        /// <summary>
        /// 照合計算条件を初期化
        /// </summary>
        public override void InitCollationInfo()
        {
            // The nominal is reset to 0, so a collation always starts from a zero target.
            this.CalcCollationCond.Nominal = 0;
        }

        #endregion
        //--------------------------------------------------------------------------

        #region プロパティ

        // 許容値長さの区分
        public override E_ToleranceLengthType ToleranceLengthType
        {
            // Always reports the length and circumferential runout tolerance class, whatever the
            // settings are.
            get { return E_ToleranceLengthType.LengthAndRunoutCircumference; }
        }

        #endregion
    }
}
