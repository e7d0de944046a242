namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel
{
    /// <summary>
    /// 計算結果エリア出力形態
    /// </summary>
    public enum E_CalcResultAreaOutputType
    {
        /// <summary>
        /// 極座標
        /// </summary>
        RectPolar,

        /// <summary>
        /// 照合
        /// </summary>
        Collation,

        /// <summary>
        /// なし
        /// </summary>
        None
    }
}
