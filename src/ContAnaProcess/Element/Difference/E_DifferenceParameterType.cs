namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Difference
{
    /// <summary>
    /// 差処理 パラメータ種類
    /// </summary>
    public enum E_DifferenceParameterType
    {
        /// <summary>
        /// 軸ズレ
        /// </summary>
        AxisDiff,

        /// <summary>
        /// Ｘ方向先端軸ズレ
        /// </summary>
        BallscrewAxisDiff
    }
}
