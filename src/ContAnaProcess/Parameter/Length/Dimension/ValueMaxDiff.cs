using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// m_ValueMaxDiff パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueMaxDiff : ParameterDimension
    {
        /// <summary>
        /// m_ValueMaxDiff パラメータのコンストラクタです。
        /// </summary>
        public ValueMaxDiff()
            : base("Res_MaxDiff", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawDistance())
        {
            //none
        }
    }
}
