namespace Brasanor.Selrazo.Tims.ContAna
{
    /// <summary>
    /// 輪郭解析の共通定義
    /// </summary>
    public static class ContAnaUtil
    {
        /// <summary>
        /// 計算要素の定数
        /// </summary>
        public static class CalcElementConstants
        {
            /// <summary>
            /// 直交座標の形状テーブル数（形状番号 0～10、RemoveFormInfo.RectList と同じ大きさ）
            /// </summary>
            public const int RectTableCount = 11;
        }
    }
}
