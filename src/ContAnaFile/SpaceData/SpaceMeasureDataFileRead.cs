/*
 * Reader entry for measurement data in space-separated text files. It pairs a SpaceFileFilter for
 * the dialog with a SpaceMeasureDataFileReplacement that does the actual reading. Each instance
 * creates and keeps its own filter and replacement.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.SpaceData
{
    ///形状測定専用読み込み
    public class SpaceMeasureDataFileRead : AbstractDataReader
    {
        /// <summary>
        /// ダイアログフィルタ
        /// </summary>
        private IDialogFilter moFilter = new SpaceFileFilter();
        /// <summary>
        /// ダイアログフィルタ
        /// </summary>
        public override IDialogFilter Filter
        {
            get
            {
                return moFilter;
            }
        }

        /// <summary>
        /// 置換
        /// </summary>
        private SpaceMeasureDataFileReplacement moReplacement = new SpaceMeasureDataFileReplacement();
        /// <summary>
        /// 置換
        /// </summary>
        public override AbstractDataReplacement Replacement
        {
            get
            {
                return moReplacement;
            }
        }

        /// <summary>
        /// 最優先度
        /// </summary>
        public override int Level
        {
            get
            {
                // This returns 2, while CrdReader returns 0.
                return 2;
            }
        }
    }
}
