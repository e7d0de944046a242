/*
 * Reader entry for tab-separated nominal files. It exposes the tab file filter and a
 * TabNominalDataFileReplacement, which turns the file into nominal point data, and it reports a
 * fixed level of 3. Both objects are created with the reader and returned unchanged by the
 * properties.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.TabData
{
    /// <summary>
    /// TABデータ読み込みクラス
    /// </summary>
    public class TabNominalDataFileRead : AbstractNominalDataReader
    {
        /// <summary>
        /// TABファイルフィルタ
        /// </summary>
        private IDialogFilter moFilter = new TabFileFilter();

        /// <summary>
        /// Each reader instance owns its own replacement, created by the field initializer.
        /// </summary>
        private TabNominalDataFileReplacement moReplacement = new TabNominalDataFileReplacement();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TabNominalDataFileRead() { 
        }

        /// <summary>
        /// TABファイルフィルター取得
        /// </summary>
        public override IDialogFilter Filter
        {
            get { return moFilter; }
        }

        /// <summary>
        /// TABファイルリプレースメント取得
        /// </summary>
        public override AbstractDataReplacement Replacement
        {
            get { return moReplacement; }
        }

        /// <summary>
        /// ファイル読み込みレベルの取得
        /// </summary>
        public override int Level
        {
            // Constant level 3, matching the tab measurement reader.
            get { return 3; }
        }
    }
}
