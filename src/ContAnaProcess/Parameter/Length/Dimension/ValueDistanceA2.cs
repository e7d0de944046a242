using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// m_ValueDistanceA2　パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueDistanceA2 : ParameterDimension
    {
        /// <summary>
        /// m_ValueDistanceA2 パラメータのコンストラクタです。
        /// </summary>
        public ValueDistanceA2()
            : base("Res_DistanceA2", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawDistance())
        {
            //none
        }
    }
}
