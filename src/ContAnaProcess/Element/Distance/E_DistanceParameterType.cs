namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance
{
    /// <summary>
    /// 距離処理 パラメータ種類
    /// </summary>
    public enum E_DistanceParameterType
    {
        /// <summary>
        /// 軸心距離
        /// </summary>
        Distance,

        /// <summary>
        /// 計長
        /// </summary>
        MeasureLength
    }
}
