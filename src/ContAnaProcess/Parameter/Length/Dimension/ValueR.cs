using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// R
    /// </summary>
    [Serializable]
    public class ValueR : ParameterDimension
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValueR() : base("Res_R", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawDistance())
        {
        }
    }
}
