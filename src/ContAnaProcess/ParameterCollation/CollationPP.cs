using System;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Length;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation
{
    /// <summary>
    /// 照合差分P-P値
    /// </summary>
    [Serializable]
    public class CollationPP : CollationDeviation
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CollationPP()
            : base("Res_P-P")
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oBaseContAnaProcess">規格版取込みプロセス基底クラス</param>
        public CollationPP(BaseContAnaProcess oBaseContAnaProcess)
            : base("Res_P-P", oBaseContAnaProcess)
        {
        }
    }
}
