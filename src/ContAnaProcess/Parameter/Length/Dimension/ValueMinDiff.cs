using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// m_ValueMinDiff パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueMinDiff : ParameterDimension
    {
        /// <summary>
        /// m_ValueMinDiff パラメータのコンストラクタです。
        /// </summary>
        public ValueMinDiff()
            : base("Res_MinDiff", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawDistance())
        {
            //none
        }
    }
}
