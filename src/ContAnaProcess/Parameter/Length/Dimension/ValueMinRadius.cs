using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// MinR
    /// </summary>
    [Serializable]
    public class ValueMinRadius : ParameterDimensionNone
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValueMinRadius() : base("Res_MinRadius")
        {
        }
    }
}
