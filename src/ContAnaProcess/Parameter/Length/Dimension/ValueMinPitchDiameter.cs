using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// ValueMinPitchDiameter パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueMinPitchDiameter : ParameterDimension
    {
        /// <summary>
        /// ValueMinPitchDiameter パラメータのコンストラクタです。
        /// </summary>
        public ValueMinPitchDiameter()
            : base("Res_MinPitchDiameter", null, new CalcCollationCondDimension(), null)
        {
            //none
        }


    }
}
