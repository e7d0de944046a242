namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.DistanceAndRatio
{
    /// <summary>
    /// 距離と率処理 処理段階
    /// </summary>
    public enum E_ProcessStep
    {
        /// <summary>
        /// 演算処理1(4点目入力までの処理)
        /// </summary>
        Operation1,

        /// <summary>
        /// 演算処理2(作業行列作成)
        /// </summary>
        Operation2,

        /// <summary>
        /// 演算処理3(繰り返し演算を行う)
        /// </summary>
        Operation3,

        /// <summary>
        /// 演算処理4(一番近い解の座標を求める)
        /// </summary>
        Operation4,

        /// <summary>
        /// 演算終了
        /// </summary>
        OperationEnd
    }
}
