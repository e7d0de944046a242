using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// m_ValueMinorAxis パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueMinorAxis : ParameterDimension
    {
        /// <summary>
        /// m_ValueMinorAxis パラメータのコンストラクタです。
        /// </summary>
        public ValueMinorAxis()
            : base("Res_MinorAxis", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawDistance())
        {
            //none
        }

        
    }
}
