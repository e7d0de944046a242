using Brasanor.Selrazo.Attributes;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.ParallelLine
{
    /// <summary>
    ///  平行線処理 処理種別
    /// </summary>
    public enum E_ParallelLineCalcType
    {
        /// <summary>
        ///  直線が通る要素を選択する
        /// </summary>
        [EnumResKey("直線が通る要素を選択する", "Res_ParallelLineElement")]
        Element,

        /// <summary>
        ///  直線が通る任意の点を指定する
        /// </summary>
        [EnumResKey("直線が通る任意の点を指定する", "Res_ParallelLinePoint")]
        ArbitraryPoint,

        /// <summary>
        ///  オフセット量を指定する
        /// </summary>
        [EnumResKey("オフセット量を指定する", "Res_ParallelLineOffset")]
        Offset,
    }
}
