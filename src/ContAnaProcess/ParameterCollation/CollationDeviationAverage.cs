using System;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Length;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation
{
    /// <summary>
    /// 照合差分平均値
    /// </summary>
    [Serializable]
    public class CollationDeviationAverage : CollationDeviation
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CollationDeviationAverage()
            : base("Res_DeviationAverage")
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oBaseContAnaProcess">規格版取込みプロセス基底クラス</param>
        public CollationDeviationAverage(BaseContAnaProcess oBaseContAnaProcess)
            : base("Res_DeviationAverage", oBaseContAnaProcess)
        {
        }

    }
}
