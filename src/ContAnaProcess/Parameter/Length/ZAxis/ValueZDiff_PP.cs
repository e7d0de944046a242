using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis
{
    /// <summary>
    /// m_ValueZDiff_PP パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueZDiff_PP : ParameterZ
    {
        /// <summary>
        /// m_ValueZDiff_PP パラメータのコンストラクタです。
        /// </summary>
        public ValueZDiff_PP()
            : base("Res_P-P", new DimensionLineCond(), new CalcCollationCondZ(), new DimensionLineDrawZ_PP())
        {
            //none
        }
    }
}
