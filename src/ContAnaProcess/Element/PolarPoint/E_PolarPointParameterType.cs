namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarPoint
{
    /// <summary>
    /// 極座標処理 パラメータ種類
    /// </summary>
    public enum E_PolarPointParameterType
    {
        /// <summary>
        /// 平均
        /// </summary>
        Average,

        /// <summary>
        /// 絶対
        /// </summary>
        Absoluteness,

        /// <summary>
        /// 極値
        /// </summary>
        MaxMin
    }
}
