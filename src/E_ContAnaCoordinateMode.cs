namespace Brasanor.Selrazo.Tims.ContAna
{
    /// <summary>
    /// 座標系モードEnum
    /// </summary>
    public enum E_ContAnaCoordinateMode
    {
        /// <summary>
        /// 直交座標
        /// </summary>
        RectCoord = 0,
        /// <summary>
        /// 極座標
        /// </summary>
        PolarCoord = 1,
        /// <summary>
        /// 2点合せ
        /// </summary>
        Collation = 2,
    }
}
