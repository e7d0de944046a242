using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// m_ValueMajorAxis パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueMajorAxis : ParameterDimension
    {
        /// <summary>
        /// m_ValueMajorAxis パラメータのコンストラクタです。
        /// </summary>
        public ValueMajorAxis()
            : base("Res_MajorAxis", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawDistance())
        {
            //none
        }

        
    }
}
