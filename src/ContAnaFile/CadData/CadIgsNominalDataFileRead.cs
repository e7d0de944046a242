/*
 * Reads a CAD IGES file as nominal contour data by pairing the IGES dialog filter with a
 * CadIgsNominalDataFileReplacement. The inherited Read creates a NominalData and passes it to that
 * replacement's ReplaceFormData.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CadData
{
    /// <summary>
    /// CAD IGSファイルリード
    /// </summary>
    public class CadIgsNominalDataFileRead : AbstractNominalDataReader
    {
        /// <summary>IGSファイルフィルタ</summary>
        private IDialogFilter moFilter = new CadIgsFileFilter();

        /// <summary>IGSファイルフィルタ置き換えクラス</summary>
        private CadIgsNominalDataFileReplacement moReplacement = new CadIgsNominalDataFileReplacement();

        #region AbstractDataReader1

        /// <summary>
        /// ダイアログフィルター
        /// </summary>
        public override IDialogFilter Filter
        {
            get
            {
                // Each reader instance creates one filter and one replacement object along with
                // itself and returns that same object on every access.
                return this.moFilter;
            }
        }

        /// <summary>
        /// データ置き換えクラス
        /// </summary>
        public override AbstractDataReplacement Replacement
        {
            get { return this.moReplacement; }
        }

        /// <summary>
        /// 読み込みレベル
        /// </summary>
        public override int Level
        {
            get
            {
                // The level is a fixed constant, the same for every instance.
                return 5;
            }
        }

        #endregion
    }
}
