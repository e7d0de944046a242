using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// ValuePitchDiameter　パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValuePitchDiameter : ParameterDimension
    {
        /// <summary>
        /// ValuePitchDiameter パラメータのコンストラクタです。
        /// </summary>
        public ValuePitchDiameter()
            : base("Res_PitchDiameter", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawZ())
        {
            //none
        }
    }
}
