using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis
{
    /// <summary>
    /// m_ValueZDiff パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueZDiff : ParameterZ
    {
        /// <summary>
        /// m_ValueZDiff パラメータのコンストラクタです。
        /// </summary>
        public ValueZDiff()
            : base("Res_ZCoordDiff", new DimensionLineCond(), new CalcCollationCondZ(), new DimensionLineDrawZ())
        {
            //none
        }
    }
}
