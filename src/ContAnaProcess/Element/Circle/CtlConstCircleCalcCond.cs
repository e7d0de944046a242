namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle
{
    /// <summary>
    /// 中心一定円・半径一定円の算出条件画面：円と同じ条件（幾何形状・異常点除去・最大最小・自動拡張）を編集する
    /// </summary>
    public class CtlConstCircleCalcCond : CtlCircleCalcCond
    {
    }
}
