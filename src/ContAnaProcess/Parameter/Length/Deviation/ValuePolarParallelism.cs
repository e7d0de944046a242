/*
 * Parallelism parameter built like ValueParallelism: zero-fixed collation, "//" prefix for the
 * out-of-standard extra item, nominal 0.0 and the straightness-and-parallelism tolerance kind. The
 * only difference is its drawing object, DimensionLineDrawFixedPositionAR.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Deviation;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation
{
    /// <summary>
    /// m_ValuePolarParallelism パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValuePolarParallelism : ParameterDeviation
    {
        /// <summary>
        /// m_ValuePolarParallelism パラメータのコンストラクタです。
        /// </summary>
        public ValuePolarParallelism()
            : base("Res_Parallelism", new DimensionLineCond(), new CalcCollationCondDeviation0Fixed(), new DimensionLineDrawFixedPositionAR())
        {
            //規格外条件値追加項目先頭値
            DimensionLineCond.AdditionFront = "//";
        }

        /// <summary>
        /// Replaces the rounding of ParameterDeviation, so the nominal stays at zero whatever the
        /// measured value or rounding setting.
        /// </summary>
        public override void InitCollationInfo()
        {
            CalcCollationCond.Nominal = 0.0; //0固定
        }

        /// <summary>
        /// このパラメータにおける公差の種類を取得します（読取専用）。
        /// </summary>
        public override E_ToleranceLengthType ToleranceLengthType
        {
            // Same tolerance kind as ValueParallelism, which keeps the two interchangeable in
            // tolerance lookups.
            get { return E_ToleranceLengthType.StraightnessAndParallelism; } //第二公差
        }
    }
}
