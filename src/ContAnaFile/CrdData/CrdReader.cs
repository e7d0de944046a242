using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData
{
    /// <summary>
    /// 形状測定専用読み込み
    /// </summary>
    public class CrdReader : AbstractDataReader
    {
        /// <summary>
        /// ダイアログフィルタ
        /// </summary>
        public override IDialogFilter Filter
        {
            // The reader and its replacement each build their own CrdFilter, so the two carry
            // equal but separate filter objects.
            get { return moFilter; }
        }
        /// <summary>
        /// ダイアログフィルタ
        /// </summary>
        private IDialogFilter moFilter = new CrdFilter();

        /// <summary>
        /// 作成
        /// </summary>
        public CrdReader()
        {
        }

        /// <summary>
        /// 置換
        /// </summary>
        private CrdReplacement moReplacement = new CrdReplacement();
        /// <summary>
        /// 置換
        /// </summary>
        public override AbstractDataReplacement Replacement
        {
            // One replacement instance is kept per reader and reused on every read.
            get { return moReplacement; }
        }

        /// <summary>
        /// 最優先度
        /// </summary>
        public override int Level
        {
            // Lowest number of the readers shown here. The space-separated readers return 2.
            get { return 0; }
        }
    }
}
