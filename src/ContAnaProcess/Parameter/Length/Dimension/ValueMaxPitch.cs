using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// m_ValueMaxPitch　パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueMaxPitch : ParameterDimension
    {
        /// <summary>
        /// m_ValueMaxPitch　パラメータのコンストラクタです。
        /// </summary>
        public ValueMaxPitch()
            : base("Res_MaxPitch", null, null, null)
        {
            //none
        }
    }
}
