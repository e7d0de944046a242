/*
 * Describes the cud file type for file dialogs. Description returns a fixed string and Extension
 * returns "cud"; CrdReader, CrdReplacement and CrdWriter all use this filter.
 */
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData
{
    /// <summary>
    /// 形状測定専用ファイルフィルタ("cud")
    /// </summary>
    public class CrdFilter : IDialogFilter
    {
        /// <summary>
        ///説明文
        /// </summary>
        public string Description
        {
            get { return "Res_ContAnaFormDataFilter"; }
        }

        /// <summary>
        /// 拡張子
        /// </summary>
        public string Extension
        {
            get { return "cud"; }
        }
    }
}
