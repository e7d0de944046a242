/*
 * Describes the lst file type for the file dialog, pairing the Res_ContAnaLstFilter resource name
 * with the extension lst, which is written without a dot.
 */
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.Resource;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.LstData
{
    /// <summary>Lstファイルファイルフィルタークラス</summary>
    /// <remarks>lstファイル処理用フィルタークラス</remarks>
    public class LstFilter : IDialogFilter
    {
        /// <summary>ファイル種別リソース</summary>
        public string Description
        {
            get { return "Res_ContAnaLstFilter"; }
        }

        /// <summary>拡張子</summary>
        public string Extension
        {
            get { return "lst"; }
        }
    }
}
