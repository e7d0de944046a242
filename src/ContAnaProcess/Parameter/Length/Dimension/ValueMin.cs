using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// m_ValueMin パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueMin : ParameterDimensionNone
    {
        /// <summary>
        /// m_ValueMin パラメータのコンストラクタです。
        /// </summary>
        public ValueMin()
            : base("Res_CalculatorMin")
        {
            //none
        }
    }
}
