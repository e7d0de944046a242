namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.AsphereBestFit
{
    /// <summary>
    /// 反復計算ダイアログ表示時に計算処理を行うデリゲート。
    /// </summary>
    public delegate void ExecuteOnShown();
}
