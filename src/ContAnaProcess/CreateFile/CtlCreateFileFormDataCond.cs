namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile
{
    /// <summary>
    /// 成形データ（NC）ファイル作成条件画面：帳票出力と同じ条件（線形補間・出力ファイル）を編集する
    /// </summary>
    internal class CtlCreateFileFormDataCond : CtlCreateFileFormPrintCond
    {
    }
}
