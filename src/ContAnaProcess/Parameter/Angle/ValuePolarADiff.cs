using System;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle
{
    /// <summary>
    /// パラメータ 極座標偏差・角度差
    /// </summary>
    [Serializable]
    public class ValuePolarADiff : ParameterAngle
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValuePolarADiff() : base("Res_AngleDiff", new DimensionLineCond(), new CalcCollationCondAngle(), new DimensionLineDrawPolarX())
        {
        }
    }
}
