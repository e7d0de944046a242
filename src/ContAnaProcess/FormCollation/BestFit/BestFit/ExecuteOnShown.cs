namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.BestFit
{
    /// <summary>
    /// 反復計算ダイアログ表示時に実行
    /// </summary>
    public delegate void ExecuteOnShown();
}
