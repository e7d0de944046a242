/*
 * Describes the prn file type for file dialogs. Description returns a fixed string and Extension
 * returns "prn"; the description string differs from SpaceFileFilter's, which uses the same
 * extension.
 */
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.PrnData
{
    /// <summary>
    /// 置換オブジェクト用識別用フィルタ
    /// </summary>
    public class PrnFilter : IDialogFilter
    {
        /// <summary>
        /// 説明文
        /// </summary>
        public string Description
        {
            get
            {
                return "Res_ContAnaPrnFilter";
            }
        }

        /// <summary>
        /// 拡張子
        /// </summary>
        public string Extension
        {
            get
            {
                return "prn";
            }
        }
    }
}
