using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation
{
    /// <summary>
    /// [偏移(基準からの距離)] 標準偏差[mm]測定データクラス
    /// </summary>
    [Serializable]
    public class ValueStandardDeviation : ParameterDeviationNone
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValueStandardDeviation() : base("Res_StandardDeviation") { }

        #endregion
    }
}
