/*
 * Describes the NC file type for the file dialog, pairing the Res_ContAnaNcFilter resource name
 * with the extension nc, which is written without a dot.
 */
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.Resource;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NCData
{
    /// <summary>NC用のCSVファイルフィルター</summary>
    /// <remarks>NC用のCSVファイルフィルター。</remarks>

    public class NCFileFilter : IDialogFilter
    {
        /// <summary>ファイル種別リソース</summary>
        public string Description
        {
            get { return "Res_ContAnaNcFilter"; }
        }

        /// <summary>拡張子</summary>
        public string Extension
        {
            get { return "nc"; }
        }
    }
}
