namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle
{
    /// <summary>
    /// 円処理 パラメータ種類
    /// </summary>
    public enum E_CircleParameterType
    {
        /// <summary>
        /// 平均
        /// </summary>
        Average,

        /// <summary>
        /// 絶対
        /// </summary>
        Absoluteness
    }
}
