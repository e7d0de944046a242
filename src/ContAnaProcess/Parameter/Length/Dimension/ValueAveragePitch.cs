using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// m_ValueAveragePitch パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueAveragePitch : ParameterDimension
    {
        /// <summary>
        /// m_ValueAveragePitch パラメータのコンストラクタです。
        /// </summary>
        public ValueAveragePitch()
            : base("Res_AveragePitch", null, null, null)
        {
            //none
        }


    }
}
