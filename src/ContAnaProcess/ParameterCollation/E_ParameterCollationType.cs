namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation
{
    /// <summary>
    /// 照合パラメータの種類
    /// </summary>
    public enum E_ParameterCollationType
    {
        /// <summary>
        /// X
        /// </summary>
        X,
        /// <summary>
        /// Z
        /// </summary>
        Z,
        /// <summary>
        /// 標準偏差
        /// </summary>
        StandardDeviation,
        /// <summary>
        /// ピッチ平行度
        /// </summary>
        PP,
        /// <summary>
        /// 平均偏差
        /// </summary>
        DeviationAverage,
    }
}
