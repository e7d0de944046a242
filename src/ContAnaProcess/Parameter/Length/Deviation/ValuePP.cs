/*
 * Defines the P-P deviation parameter by passing its base a fresh dimension-line condition, a
 * deviation collation condition and a fixed-position dimension-line drawer. It also classifies its
 * tolerance by length.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation
{
    /// <summary>
    /// P-P
    /// </summary>
    [Serializable]
    public class ValuePP : ParameterDeviation
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValuePP() : base("Res_P-P", new DimensionLineCond(), new CalcCollationCondDeviation(), new DimensionLineDrawFixedPosition())
        {
        }
        
        /// <summary>
        /// 公差長さ分類を取得します。
        /// </summary>
        public override E_ToleranceLengthType ToleranceLengthType
        {
            get
            {
                // Fixed answer: every ValuePP instance reports the Length tolerance category,
                // whatever its settings.
                return E_ToleranceLengthType.Length;
            }
        }
    }
}
