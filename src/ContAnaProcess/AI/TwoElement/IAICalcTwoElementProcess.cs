namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.TwoElement
{
    /// <summary>
    /// 演算に必要な要素点取得数を保持する
    /// </summary>
    internal interface IAICalcTwoElementProcess
    {
        /// <summary>
        /// 演算に必要な要素を取得する
        /// </summary>
        CalcAITwoElementAvailableList AvailableList { get; }
    }
}
