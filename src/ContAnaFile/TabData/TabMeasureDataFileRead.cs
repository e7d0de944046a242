/*
 * Reader entry for tab-separated measurement files. It exposes the tab file filter and a
 * TabMeasureDataFileReplacement, which does the parsing into form data, and it reports a fixed
 * level of 3. The filter and the replacement are created once per reader instance, and the
 * properties return those same objects on every call.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.TabData
{
    /// <summary>
    /// TABデータ読み込みクラス
    /// </summary>
    public class TabMeasureDataFileRead : AbstractDataReader
    {
        /// <summary>
        /// TABファイルフィルタ
        /// </summary>
        private IDialogFilter moFilter = new TabFileFilter();

        private TabMeasureDataFileReplacement moReplacement = new TabMeasureDataFileReplacement();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TabMeasureDataFileRead() { 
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
            // Constant level 3, the same value the tab nominal reader returns.
            get { return 3; }
        }
    }
}
