namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.BestFit
{
    /// <summary>
    /// 反復計算ダイアログを閉じるデリゲート
    /// </summary>
    public delegate void CloseProgress();
}
