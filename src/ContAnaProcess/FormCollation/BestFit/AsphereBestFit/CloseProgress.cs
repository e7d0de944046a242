namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.AsphereBestFit
{
    /// <summary>
    /// 反復計算ダイアログを閉じるデリゲート
    /// </summary>
    public delegate void CloseProgress();
}
