using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.Attributes;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension
{
    /// <summary>
    /// ValueMinPitch パラメータクラスです。
    /// </summary>（
    [Serializable]
    public class ValueMinPitch : ParameterDimension
    {
        /// <summary>
        /// ValueMinPitch パラメータのコンストラクタです。
        /// </summary>
        public ValueMinPitch()
            : base("Res_MinPitch", null, null, null)
        {
            //none
        }
    }
}
