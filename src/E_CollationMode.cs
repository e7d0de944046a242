namespace Brasanor.Selrazo.Tims.ContAna
{
    /// <summary>
    /// 合わせ種類
    /// </summary>
    public enum E_CollationMode
    {
        /// <summary>
        /// 実線合わせ
        /// </summary>
        SubstantialDraw = 0,

        /// <summary>
        /// 線合わせ
        /// </summary>
        LineDraw = 1,
    }
}
