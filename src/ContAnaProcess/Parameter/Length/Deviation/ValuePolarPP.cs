/*
 * Peak-to-peak deviation parameter. Unlike the parallelism family, it uses the minus-to-plus
 * deviation condition. It fixes its nominal at zero and reports circumferential runout as its
 * tolerance kind.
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
    /// m_ValuePolarPP パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValuePolarPP : ParameterDeviation
    {
        /// <summary>
        /// m_ValuePolarPP パラメータのコンストラクタです。
        /// </summary>
        public ValuePolarPP()
            : base("Res_P-P", new DimensionLineCond(), new CalcCollationCondDeviation(), new DimensionLineDrawFixedPositionAR())
        {
            //none
        }

        /// <summary>
        /// Unlike the other deviation parameters, this one also initialises its limits during
        /// collation setup.
        /// </summary>
        public override void InitCollationInfo()
        {
            // Nominal is set before the limits are initialised, so any use of it by
            // InitUpperLowerLimit sees zero.
            CalcCollationCond.Nominal = 0.0; //0で固定 
            InitUpperLowerLimit();  //公差値は固定値
        }

        /// <summary>
        /// このパラメータにおける公差の種類を取得します（読取専用）。
        /// </summary>
        public override E_ToleranceLengthType ToleranceLengthType
        {
            // This is the only parameter here with the circumferential-runout tolerance kind.
            get { return E_ToleranceLengthType.RunoutCircumference; } //円周の振れ
        }
    }
}
