/*
 * Implements IDialogFilter as a fixed pair of description key and file extension. Both values are
 * set once by the internal constructor, so only code in the same assembly can create a filter.
 */
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.FileWriter
{
    public class ContAnaFrameWriterFilter:IDialogFilter
    {
        #region メンバー変数

        private readonly string msExtension = "";       //! 検索するファイルの拡張子を指定したパス

        private readonly string msDescriptionResKey = "";//! ダイアログに表示するフィルタの説明文

        #endregion ======================

        #region コンストラクタ

        /// <summary>
        /// The fields are readonly and are assigned only here, so a filter never changes after
        /// construction.
        /// </summary>
        internal ContAnaFrameWriterFilter( string sDescriptionResKey,string sExtension)
        {
            msDescriptionResKey = sDescriptionResKey;
            msExtension = sExtension;
        }

        #endregion ==========================================

         #region プロパティー

        /// <summary>
        /// ダイアログに表示するフィルタの説明文
        /// </summary>
        public string Description
        {
            // Returns the key passed to the constructor unchanged; no lookup of the key happens
            // here.
            get { return msDescriptionResKey; }
        }

        /// <summary>
        /// 検索するファイルの拡張子を指定したパス
        /// </summary>
        public string Extension
        {
            get { return msExtension; }
        }
        
        #endregion ==========================================
    }
}
