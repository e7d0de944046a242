/*
 * Reader entry for nominal data in space-separated text files. The dialog filter is a
 * SpaceFileFilter, a SpaceNominalDataFileReplacement does the reading, and the level is 2, the
 * same as SpaceMeasureDataFileRead. Each instance creates and keeps its own filter and replacement
 * objects.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.SpaceData
{
    /// <summary>
    /// 名目値 スペース区切りファイル用読み込み
    /// </summary>
    public class SpaceNominalDataFileRead : AbstractNominalDataReader
    {
        /// <summary>
        ///ダイアログフィルタ
        /// </summary>
        private IDialogFilter moFilter = new SpaceFileFilter();
        /// <summary>
        ///ダイアログフィルタ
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
        private SpaceNominalDataFileReplacement moReplacement = new SpaceNominalDataFileReplacement();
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
                return 2;
            }
        }
    }
}
