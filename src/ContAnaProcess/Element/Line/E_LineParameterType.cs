namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line
{
    /// <summary>
    /// 直線処理 パラメータ種類
    /// </summary>
    public enum E_LineParameterType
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
