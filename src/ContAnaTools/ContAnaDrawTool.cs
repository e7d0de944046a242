namespace Brasanor.Selrazo.Tims.ContAna.ContAnaTools
{
    /// <summary>
    /// 解析結果の描画に使用する関数を格納するクラス
    /// </summary>
    public static class ContAnaDrawTool
    {
        #region 定数

        /// <summary>
        /// デフォルトのDPI (Dot per Inch)
        /// </summary>
        public const float Dpi = 96.0f;
        #endregion

        #region メソッド

        #region ConvertResolution
        /// <summary>
        /// 解像度に合わせてデータを変換する
        /// </summary>
        /// <param name="fDpi">DPI : Dot per Inch (Dot/Inch)</param>
        /// <param name="iData">描画したいデータ</param>
        /// <param name="tIsImageDraw">分解能に合わせて描画を行うかどうかを管理するフラグ</param>
        /// <returns>解像度に合わせて変換されたデータ</returns>
        public static int ConvertResolution(float fDpi, int iData, bool tIsImageDraw)
        {
            // When not drawing to an image, the value passes through unchanged whatever fDpi is.
            if (!tIsImageDraw)
            {
                return iData;
            }

            float fData = iData;

            // Scales relative to 96 DPI. For example, 10 at 300 DPI gives 31.25, and 10 at 96 DPI
            // stays 10.
            fData = fData * fDpi / Dpi; // 解像度を基に描画する

            // The cast truncates toward zero, so 31.25 becomes 31 and -2.9 becomes -2.
            return (int)fData;
        }
        #endregion

        #endregion
    }
}
