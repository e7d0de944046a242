namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common
{
    /// <summary>
    /// プラグインファイルのインポート文字列取得インターフェイス
    /// </summary>
    public interface IFileImportSelector
    {
        /// <summary>
        /// 文字列配列から、指定された文字列を取得する
        /// </summary>
        /// <param name="sArray">文字列配列</param>
        /// <returns>文字列(ResStr.csのKey)</returns>
        string[] SelectArray(string[] sArray);
    }
}
