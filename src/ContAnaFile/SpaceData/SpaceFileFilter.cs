/*
 * Describes the space-separated text file type for file dialogs. Description returns a fixed
 * string and Extension returns "prn", the same extension PrnFilter gives, with a different
 * description.
 */
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.SpaceData
{
    /// <summary>
    /// 置換オブジェクト用識別用フィルタ
    /// </summary>
    public class SpaceFileFilter : IDialogFilter
    {
        /// <summary>
        /// 説明文
        /// </summary>
        public string Description
        {
            get
            {
                return "Res_ContAnaTxtSpaceFilter";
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
