/*
 * Straightness parameter drawn at a fixed position. It is set up like ValueParallelism, but with
 * its own resource key and "－:" as the prefix for the out-of-standard extra item.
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
    /// m_ValueStraightness パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueStraightness : ParameterDeviation
    {
        /// <summary>
        /// m_ValueStraightness パラメータのコンストラクタです。
        /// </summary>
        public ValueStraightness()
            : base("Res_ParamStraightness", new DimensionLineCond(), new CalcCollationCondDeviation0Fixed(), new DimensionLineDrawFixedPosition())
        {
            //規格外条件値追加項目先頭値
            DimensionLineCond.AdditionFront = "－:";
        }

        /// <summary>
        /// Nominal is pinned at 0.0, so running initialisation again after the rounding setting
        /// changes leaves it unchanged.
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
            // Same tolerance kind as the parallelism and profile-line parameters.
            get { return E_ToleranceLengthType.StraightnessAndParallelism; } //第二公差
        }

    }
}
