using System;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Length;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation
{
    /// <summary>
    /// 照合差分標準偏差値
    /// </summary>
    [Serializable]
    public class CollationStandardDeviation : CollationDeviation
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CollationStandardDeviation()
            : base("Res_StandardDeviation")
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oBaseContAnaProcess">規格版取込みプロセス基底クラス</param>
        public CollationStandardDeviation(BaseContAnaProcess oBaseContAnaProcess)
            : base("Res_StandardDeviation", oBaseContAnaProcess)
        {
        }

    }
}
