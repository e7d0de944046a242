/*
 * Parallelism parameter drawn at a fixed position. It uses the zero-fixed deviation collation and
 * sets "//" as the prefix for the extra item of out-of-standard conditions. Its nominal is held at
 * zero, and its tolerance kind groups it with straightness.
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
    /// ValueParallelism パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueParallelism : ParameterDeviation
    {
        /// <summary>
        /// ValueParallelism パラメータのコンストラクタです。
        /// </summary>
        public ValueParallelism()
            : base("Res_Parallelism", new DimensionLineCond(), new CalcCollationCondDeviation0Fixed(), new DimensionLineDrawFixedPosition())
        {
            //規格外条件値追加項目先頭値
            DimensionLineCond.AdditionFront = "//";
        }

        /// <summary>
        /// Overrides the rounding of ParameterDeviation, so the measured value never becomes the
        /// nominal and the rounding setting has no effect here.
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
            // ValueStraightness, ValuePolarParallelism and ValueProfileLine report this same
            // tolerance kind.
            get { return E_ToleranceLengthType.StraightnessAndParallelism; } //第二公差
        }

        
    }
}
