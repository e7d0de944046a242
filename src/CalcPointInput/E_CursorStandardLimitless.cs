namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>
    /// カーソルの標準・無限の設定
    /// </summary>
    public enum E_CursorStandardLimitless
    {
        /// <summary>
        /// 標準
        /// </summary>
        Standard,
        /// <summary>
        /// 無限
        /// </summary>
        Limitles
    }
}
