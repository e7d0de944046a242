/*
 * Connects NC-program measured-data import to the reader framework. It exposes the nc filter, an
 * NCMeasureDataFileReplacement that parses files into the form data, and level 1.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.Cutter;
using Brasanor.Selrazo.Tims.Resource;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NCData
{
    /// <summary>NCファイル測定データ読込みクラス</summary>
    /// <remarks>NCファイルを読み込み、測定データを作成する</remarks>
    public class NCMeasureDataFileRead : AbstractDataReader
    {
        /// <summary>使用しているファイルフィルター</summary>
        private IDialogFilter moFilter = new NCFileFilter();

        /// <summary>使用しているファイルフィルター</summary>
        public override IDialogFilter Filter
        {
            // Filter and Replacement are created once per reader, so repeated calls return the
            // same objects.
            get { return moFilter; }
        }

        /// <summary>ファイル読込み後のファイル名、ファイル内データ作成クラス</summary>
        private NCMeasureDataFileReplacement moReplacement = new NCMeasureDataFileReplacement();

        /// <summary>ファイル読込み後のファイル名、ファイル内データ作成クラス</summary>
        /// <value>NCファイルを読み込み、ディレクトリ名、ファイル名を生成し、ファイル内データを作成する</value>
        public override AbstractDataReplacement Replacement
        {
            get { return moReplacement; }
        }

        /// <summary>レベル取得</summary>
        /// <value>ファイル読込みの優先順位レベル</value>
        public override int Level
        {
            // Level 1 sits below the comma readers' 4 and above NCNominalDataFileRead's 0.
            get { return 1; }
        }
    }
}
