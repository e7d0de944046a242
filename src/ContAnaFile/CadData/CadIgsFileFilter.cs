/*
 * Supplies the file dialog filter for IGES CAD files: Description returns a resource key for the
 * filter text rather than the text itself, and Extension lists the accepted extensions separated
 * by semicolons.
 */
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CadData
{
    /// <summary>
    /// CAD IGSファイルフィルタファイル
    /// </summary>
    public class CadIgsFileFilter : IDialogFilter
    {
        #region IDialogFilter メンバー

        /// <summary>
        /// ファイルフィルタの説明
        /// </summary>
        /// <value>文言用キー。</value>
        public string Description
        {
            get { return "Res_ContAnaCadIgsFilter"; }
        }

        /// <summary>
        /// 拡張子リストパターン（;区切りの文字列）
        /// </summary>
        public string Extension
        {
            get { return "igs;iges"; }
        }

        #endregion

    }
}
