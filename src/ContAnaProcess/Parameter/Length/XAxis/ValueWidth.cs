using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis
{
    /// <summary>
    /// m_ValueWidth　パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueWidth : ParameterX
    {
        /// <summary>
        /// m_ValueWidth パラメータのコンストラクタです。
        /// </summary>
        public ValueWidth()
            : base("Res_Width", new DimensionLineCond(), new CalcCollationCondX(), new DimensionLineDrawX())
        {
            //none
        }
    }
}
