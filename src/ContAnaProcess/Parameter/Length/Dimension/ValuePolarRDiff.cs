using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// ValuePolarRDiff　パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValuePolarRDiff : ParameterDimension
    {
        /// <summary>
        /// ValuePolarRDiff パラメータのコンストラクタです。
        /// </summary>
        public ValuePolarRDiff()
            : base("Res_RadiusDiff", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawPolarZ())
        {
            //none
        }

    }
}
