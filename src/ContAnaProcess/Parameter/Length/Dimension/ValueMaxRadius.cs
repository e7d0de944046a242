using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// MaxR
    /// </summary>
    [Serializable]
    public class ValueMaxRadius : ParameterDimensionNone
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValueMaxRadius() : base("Res_MaxRadius")
        {
        }
    }
}
