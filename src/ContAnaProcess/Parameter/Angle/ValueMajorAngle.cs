using System;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle
{
    /// <summary>
    /// パラメータ 優角
    /// </summary>
    [Serializable]
    public class ValueMajorAngle : ParameterAngle
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValueMajorAngle() : base("Res_MajorAngle", new DimensionLineCond(), new CalcCollationCondAngle(), new DimensionLineDrawAngle())
        {
        }

        // 優角は角度の値以外不要
    }
}
