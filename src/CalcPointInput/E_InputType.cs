namespace Brasanor.Selrazo.Tims.ContAna.CalcPointInput
{
    /// <summary>
    /// 演算点入力の種類
    /// </summary>
    public enum E_InputType
    {
        /// <summary>
        /// 未入力
        /// </summary>
        None = 0,

        /// <summary>
        /// データシート指定
        /// </summary>
        FormPoint,

        /// <summary>
        /// データシート範囲指定
        /// </summary>
        FormScope,

        /// <summary>
        /// 角度データシート指定
        /// </summary>
        AngleFormPoint,

        /// <summary>
        /// 角度データシート範囲指定
        /// </summary>
        AngleFormScope,

        /// <summary>
        /// 矩形演算点範囲指定
        /// </summary>
        RectangleScope,

        /// <summary>
        /// 任意演算点指定
        /// </summary>
        ArbitraryPoint,

        /// <summary>
        /// エレメント呼び出し
        /// </summary>
        ElementRecall,

        /// <summary>
        /// パラメータ指定
        /// </summary>
        Parameter,

        /// <summary>
        /// マウスカーソル平行移動
        /// </summary>
        MouseParallelMove,

        /// <summary>
        /// マウスカーソル回転移動
        /// </summary>
        MouseRotationMove,

        /// <summary>
        /// 線分指定
        /// </summary>
        Segment,

        /// <summary>
        /// エレメント全範囲
        /// </summary>
        ElementScope
    }
}
