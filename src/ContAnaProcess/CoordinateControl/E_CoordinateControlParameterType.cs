namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl
{
    /// <summary>
    /// 座標制御処理 座標系設定 パラメータ種類
    /// </summary>
    public enum E_CoordinateControlParameterType
    {
        /// <summary>
        /// 平行移動
        /// </summary>
        Parallel,

        /// <summary>
        /// Ｘ方向の平行移動
        /// </summary>
        ParallelX,

        /// <summary>
        /// Ｚ方向の平行移動
        /// </summary>
        ParallelZ,

        /// <summary>
        /// 角度の回転
        /// </summary>
        Rotate,

        /// <summary>
        /// 座標変換
        /// </summary>
        CoordinateTransform
    }
}
