/*
 * Defines the radius parameter with a dimension collation condition and a radius drawer, and gives
 * its dimension line a default front text.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// Radius
    /// </summary>
    [Serializable]
    public class ValueRadius : ParameterDimension
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValueRadius() : base("Res_Radius", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawRadius())
        {
            // Runs after the base constructor, so "R" becomes the default prefix; any later
            // assignment to AdditionFront replaces it.
            this.DimensionLineCond.AdditionFront = "R";
        }

    }
}
