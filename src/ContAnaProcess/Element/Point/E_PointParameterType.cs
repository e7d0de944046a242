namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point
{
    /// <summary>
    /// 点処理 パラメータ種類
    /// </summary>
    public enum E_PointParameterType
    {
        /// <summary>
        /// 平均
        /// </summary>
        Average,

        /// <summary>
        /// 最大最小
        /// </summary>
        MaxMin,

        /// <summary>
        /// 絶対
        /// </summary>
        Absoluteness,

        /// <summary>
        /// 角度接触点
        /// </summary>
        AngleContactPoint
    }
}
