/*
 * Profile-line parameter with zero-fixed deviation collation, its own profile-line drawing,
 * nominal held at 0.0 and the straightness-and-parallelism tolerance kind. Unlike the parallelism
 * and straightness parameters, it sets no prefix for the out-of-standard extra item.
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
    /// m_ValueProfileLine パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueProfileLine : ParameterDeviation
    {
        /// <summary>
        /// m_ValueProfileLine パラメータのコンストラクタです。
        /// </summary>
        public ValueProfileLine()
            : base("Res_ProfileLine", new DimensionLineCond(), new CalcCollationCondDeviation0Fixed(), new DimensionLineDrawProfileLine())
        {
            //none
        }

        /// <summary>
        /// Nominal stays 0.0 instead of the rounded Actual that ParameterDeviation would give.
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
            // Grouped with straightness and parallelism for tolerance selection.
            get { return E_ToleranceLengthType.StraightnessAndParallelism; } //第二公差
        }
    }
}
