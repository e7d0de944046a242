namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>
    /// カーソルの水平・垂直の設定
    /// </summary>
    public enum E_CursorVerticalHorizontal
    {
        /// <summary>
        /// 垂直
        /// </summary>
        Vertical,
        /// <summary>
        /// 水平
        /// </summary>
        Horizontal
    }
}
