using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// m_ValuePolarR　パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValuePolarR : ParameterDimension
    {
        /// <summary>
        /// m_ValuePolarR パラメータのコンストラクタです。
        /// </summary>
        public ValuePolarR()
            : base("Res_R", new DimensionLineCond(), new CalcCollationCondDimension(), new DimensionLineDrawPolarZ())
        {
            //none
        }

    }
}
