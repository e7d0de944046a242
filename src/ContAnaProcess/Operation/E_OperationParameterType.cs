namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation
{
    /// <summary>
    /// 演算処理 パラメータ種類
    /// </summary>
    public enum E_OperationParameterType
    {
        /// <summary>
        /// 標準
        /// </summary>
        Standard,

        /// <summary>
        /// 統計
        /// </summary>
        Statistics
    }
}
