using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Calypso
{
    /// <summary>
    /// Calypsoファイルフィルター
    /// </summary>
    public class CalypsoFileFilter : IDialogFilter
    {
        /// <summary>
        /// 説明
        /// </summary>
        public string Description
        {
            //--------------------------------------
            // Get
            get { return "Res_ContAnaCalypsoFilter"; }
        }

        /// <summary>
        /// 拡張子
        /// </summary>
        public string Extension
        {
            //--------------------------------------
            // Get
            get { return "txt"; }
        }
    }
}
