using Brasanor.Selrazo.Calc2d.Calc.JudgeElement;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.OneElement
{
    /// <summary>
    /// 演算に必要な要素点取得数を保持する
    /// </summary>
    public interface IAICalcOneElementProcess
    {
        /// <summary>
        /// 演算に必要な要素点の最小点数
        /// </summary>
        int MinCount { get; }
        /// <summary>
        /// 演算に必要な要素点の最大点数
        /// </summary>
        int MaxCount { get; }
        /// <summary>
        /// 判定されているエレメントタイプ
        /// </summary>
        ElementType JudgeElementType { get; }
    }
}
