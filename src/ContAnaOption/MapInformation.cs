namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption
{
    /// <summary>
    /// オプション設定画面のヘルプのマップID（名前の数字がそのままマップID）
    /// </summary>
    public static class MapInformation
    {
        /// <summary>リード角投影（溝直角/計算方法）のページ</summary>
        public const int M1613140000 = 1613140000;
    }
}
