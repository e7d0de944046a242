using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// m_ValueRDiff　パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueRDiff : ParameterDimension
    {
        /// <summary>
        /// m_ValueRDiff パラメータのコンストラクタです。
        /// </summary>
        public ValueRDiff()
            : base("Res_RadiusDiff", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawRDiff())
        {
            //none
        }

    }
}
