namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel
{
    /// <summary>
    /// パラメータの状態
    /// </summary>
    public enum E_ParameterCondition
    {
        /// <summary>
        /// 状態なし
        /// </summary>
        None,

        /// <summary>
        /// 正常(OK)
        /// </summary>
        Ok,

        /// <summary>
        /// 不正常(NG)
        /// </summary>
        Error,
    }
}
