using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// ValueAveragePitchDiameter　パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueAveragePitchDiameter : ParameterDimension
    {
        /// <summary>
        /// ValueAveragePitchDiameter パラメータのコンストラクタです。
        /// </summary>
        public ValueAveragePitchDiameter()
            : base("Res_AveragePitchDiameter", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawDistance())
        {
            //none
        }
    }
}
