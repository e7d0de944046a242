namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile
{
    /// <summary>
    /// Formデータファイル作成条件画面です。
    /// 帳票出力と同じく、ファイル選択と補間方法（出力用）を表示・入力します。
    /// </summary>
    internal class CtlCreateFileFormDataCond : CtlCreateFileFormPrintCond
    {
    }
}
