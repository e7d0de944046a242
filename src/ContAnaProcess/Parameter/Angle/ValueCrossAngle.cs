using System;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle
{
    /// <summary>
    /// パラメータ 交角値
    /// </summary>
    [Serializable]
    public class ValueCrossAngle : ParameterAngle
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValueCrossAngle() : base("Res_CrossAngle", new DimensionLineCond(), new CalcCollationCondAngle(), new DimensionLineDrawAngle())
        {
        }
    }
}
