using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle
{
    /// <summary>
    /// m_ValueADiff　パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueADiff : ParameterAngle
    {
        /// <summary>
        /// m_ValueADiff パラメータのコンストラクタです。
        /// </summary>
        public ValueADiff()
            : base("Res_AngleDiff", new DimensionLineCond(), new CalcCollationCondAngle(), new DimensionLineDrawADiff())
        {
            //none
        }
    }
}
