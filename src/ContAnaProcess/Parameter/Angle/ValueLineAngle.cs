using System;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle
{
    /// <summary>
    /// パラメータ 角度値
    /// </summary>
    [Serializable]
    public class ValueLineAngle : ParameterAngle
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValueLineAngle() : base("Res_LineAngle", new DimensionLineCond(), new CalcCollationCondAngle(), new DimensionLineDrawAngle())
        {
        }
    }
}
