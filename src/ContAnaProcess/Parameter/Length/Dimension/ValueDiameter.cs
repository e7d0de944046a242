using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// 外径
    /// </summary>
    [Serializable]
    public class ValueDiameter : ParameterDimension
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValueDiameter() : base("Res_Diameter", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawDiameter())
        {
        }
    }
}
