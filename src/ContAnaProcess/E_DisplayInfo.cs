namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    /// <summary>
    /// 情報表示状態設定
    /// </summary>
    public enum E_DisplayInfo
    {
        /// <summary>
        /// 情報表示無し
        /// </summary>
        None,

        /// <summary>
        /// 情報表示有り
        /// </summary>
        On,

        /// <summary>
        /// 情報表示無し
        /// </summary>
        Off,
    }
}
