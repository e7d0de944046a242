namespace Brasanor.Selrazo.Tims.ContAna.DrawItem
{
    // Disable missing xmldoc warning
    #pragma warning disable 1591

    /// <summary>
    /// 測定ステップから点の太さを取得
    /// </summary>
    internal enum E_PointSize
    {
        /// <summary>
        /// The point thickness range is chosen from the measurement step. OneToTen is the default
        /// value.
        /// </summary>
        OneToTen,
        FiveToFifteen,
    }
}
    
#pragma warning restore 1591
