/*
 * Describes the comma-separated file type for the file dialog, pairing the Res_ContAnaCsvFilter
 * resource name with the extension csv, which is given without a leading dot.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.Resource;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CommaData
{
    /// <summary>Comma用のCsvファイルフィルター</summary>
    /// <remarks>Comma用のCsvファイルフィルター。</remarks>
    public class CommaFileFilter : IDialogFilter
    {
        /// <summary>ファイル種別リソース</summary>
        public string Description
        {
            get { return "Res_ContAnaCsvFilter"; }
        }

        /// <summary>拡張子</summary>
        public string Extension
        {
            get { return "csv"; }
        }
    }
}
