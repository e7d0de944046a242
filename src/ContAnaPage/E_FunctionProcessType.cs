namespace Brasanor.Selrazo.Tims.ContAna.ContAnaPage
{
    /// <summary>
    /// ファンクションプロセス
    /// </summary>
    public enum E_FunctionProcessType
    {
        /// <summary>
        /// 点
        /// </summary>
        Point,

        /// <summary>
        /// 直線
        /// </summary>
        Line,

        /// <summary>
        /// 円
        /// </summary>
        Circle,

        /// <summary>
        /// 楕円
        /// </summary>
        Ellipse,

        /// <summary>
        /// 差
        /// </summary>
        Difference,

        /// <summary>
        /// ピッチ
        /// </summary>
        Pitch,

        /// <summary>
        /// 特
        /// </summary>
        Special,

        /// <summary>
        /// 座標制御
        /// </summary>
        CoordinateControl,

        /// <summary>
        /// 形状処理
        /// </summary>
        FormProcess,

        /// <summary>
        /// 演算
        /// </summary>
        Operation,

        /// <summary>
        /// 極座標
        /// </summary>
        CreatePolar,

        /// <summary>
        /// 形状照合
        /// </summary>
        FormCollation,

        /// <summary>
        /// 偏差出力
        /// </summary>
        DeviationOutput,

        /// <summary>
        /// カスタム
        /// </summary>
        Custom,

        /// <summary>
        /// 簡易出力
        /// </summary>
        FileOutput,

        /// <summary>
        /// 面粗さ
        /// </summary>
        Roughness,

        /// <summary>
        /// 面粗さ2面
        /// </summary>
        RoughnessDual,

        /// <summary>
        /// AI
        /// </summary>
        AI,
    }
}
