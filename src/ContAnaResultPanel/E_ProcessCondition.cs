namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel
{
    /// <summary>
    /// プロセスの状態
    /// </summary>
    public enum E_ProcessCondition
    {
        /// <summary>
        /// なし
        /// </summary>
        None,

        /// <summary>
        /// 正常(OK)
        /// </summary>
        Ok,

        /// <summary>
        /// パラメータが正常(CollationOK)
        /// </summary>
        CollationOk,

        /// <summary>
        /// パラメータはNG(CollationError)
        /// </summary>
        CollationError,

        /// <summary>
        /// 計算エラー
        /// </summary>
        CalcError,
    }
}
