using System;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle
{
    /// <summary>
    /// パラメータ 極座標角θ
    /// </summary>
    [Serializable]
    public class ValuePolarA : ParameterAngle
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValuePolarA() : base("Res_A", new DimensionLineCond(), new CalcCollationCondAngle(), new DimensionLineDrawPolarX())
        {
        }
    }
}
