using System;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle
{
    /// <summary>
    /// 展開角度
    /// </summary>
    [Serializable]
    public class ValueDevelopAngle : ParameterDevelopAngle
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValueDevelopAngle()
            : base("Res_CylinderAngleDiff", new DimensionLineCond(), new CalcCollationCondDevelopAngle(), new DimensionLineDrawX())
        {
        }
    }
}
