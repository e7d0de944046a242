namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common
{
    /// <summary>
    /// プラグインファイルのインポート文字列整形インターフェイス
    /// </summary>
    public interface IFileImportCutter
    {
        /// <summary>
        /// 1行の文字列を分割する
        /// </summary>
        /// <param name="sLine">分割対象の1行文字列</param>
        /// <returns></returns>
        string[] Split(string sLine);
        /// <summary>
        /// フォーマットチェックを行う
        /// </summary>
        /// <param name="iLength">配列長</param>
        /// <returns>true:OK</returns>
        bool CheckFormat(int iLength);
    }
}
