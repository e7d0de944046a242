namespace Brasanor.Selrazo.Tims.ContAna
{
    /// <summary>
    /// ヘルプマップID（名前の数字がそのままID）
    /// </summary>
    internal static class MapInformation
    {
        /// <summary>進み角投影オプション</summary>
        internal const int M1613140000 = 1613140000;
    }
}
