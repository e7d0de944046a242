using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis
{
    /// <summary>
    /// m_ValueXDiff　パラメータクラスです。
    /// </summary>
    [Serializable]
    public class ValueXDiff : ParameterX
    {
        /// <summary>
        /// m_ValueXDiff パラメータのコンストラクタです。
        /// </summary>
        public ValueXDiff()
            : base("Res_XCoordDiff", new DimensionLineCond(), new CalcCollationCondX(), new DimensionLineDrawX())
        {
            //none
        }
    }
}
