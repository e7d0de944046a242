using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// m_ValueMax パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueMax : ParameterDimensionNone
    {
        /// <summary>
        /// m_ValueMax パラメータのコンストラクタです。
        /// </summary>
        public ValueMax()
            : base("Res_CalculatorMax")
        {
            //none
        }
    }
}
