using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// m_ValueMaxPitchDiameter パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueMaxPitchDiameter : ParameterDimension
    {
        /// <summary>
        /// m_ValueMaxPitchDiameter パラメータのコンストラクタです。
        /// </summary>
        public ValueMaxPitchDiameter()
            : base("Res_MaxPitchDiameter", null, new CalcCollationCondDimension(), null)
        {
            //none
        }


    }
}
