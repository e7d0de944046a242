using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// m_ValueDistanceSum パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueDistanceSum : ParameterDimension
    {
        /// <summary>
        /// m_ValueDistanceSum パラメータのコンストラクタです。
        /// </summary>
        public ValueDistanceSum()
            : base("Res_Distance", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawFixedPosition())
        {
            //none
        }
    }
}
