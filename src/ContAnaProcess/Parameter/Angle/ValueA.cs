using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle
{
    /// <summary>
    /// Value-A
    /// </summary>
    [Serializable]
    public class ValueA : ParameterAngle
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValueA() : base("Res_A", new DimensionLineCond(), new CalcCollationCondAngle(), new DimensionLineDrawAngle())
        {
        }
    }
}
