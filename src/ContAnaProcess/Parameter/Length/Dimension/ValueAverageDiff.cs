using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// m_ValueAverageDiff パラメータクラスです。
    /// </summary>
    [Serializable]
    public class ValueAverageDiff : ParameterDimension
    {
        /// <summary>
        /// m_ValueAverageDiff パラメータのコンストラクタです。
        /// </summary>
        public ValueAverageDiff()
            : base("Res_AverageDiff", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawFixedPosition())
        {
            //none
        }
    }
}
