namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ErrorBand
{
    /// <summary>
    /// 誤差バンドの設定モード
    /// 指定なし、長方形モード、ポーラーモード
    /// </summary>
    public enum E_ErrorBandMode
    {
        /// <summary>
        /// 指定なし
        /// </summary>
        None,
        /// <summary>
        /// 長方形
        /// </summary>
        Rect,
        /// <summary>
        /// ポーラー
        /// </summary>
        Polar,
        /// <summary>
        /// ３項目照合
        /// </summary>
        Collation
    }

}
