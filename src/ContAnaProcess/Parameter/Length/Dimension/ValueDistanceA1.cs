using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// ValueDistanceA1 パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueDistanceA1 : ParameterDimension
    {
        /// <summary>
        /// ValueDistanceA1 パラメータのコンストラクタです。
        /// </summary>
        public ValueDistanceA1()
            : base("Res_DistanceA1", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawDistance())
        {
            //none
        }
    }
}
