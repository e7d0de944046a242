using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle
{
    /// <summary>
    /// m_ValueAngleContactPoint　パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueAngleContactPoint : ParameterAngle
    {
        /// <summary>
        /// m_ValueAngleContactPoint パラメータのコンストラクタです。
        /// </summary>
        public ValueAngleContactPoint()
            : base("Res_ContactAngle", new DimensionLineCond(), new CalcCollationCondAngle(), new DimensionLineDrawAngle())
        {
            //none
        }
    }
}
