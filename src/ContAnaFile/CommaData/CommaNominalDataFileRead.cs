/*
 * Connects comma-separated nominal-data import to the nominal reader framework. It exposes the csv
 * filter, a CommaNominalDataFileReplacement that builds the design data, and a fixed level.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.Resource;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CommaData
{
    /// <summary>Commaテキストファイルテキストファイル設計値データ読込みクラス</summary>
    /// <remarks>既定のファイルを読み込み、設計値データを作成する。</remarks>
    public class CommaNominalDataFileRead : AbstractNominalDataReader
    {
        /// <summary>使用しているファイルフィルター</summary>
        public override IDialogFilter Filter
        {
            get { return moFilter; }
        }

        /// <summary>ファイル読込み後のファイル名、ファイル内データ作成クラス</summary>
        /// <value>Commaテキストファイルファイルを読み込み、ディレクトリ名、ファイル名を生成し、ファイル内データを作成する</value>
        public override AbstractDataReplacement Replacement
        {
            // Both objects are created once per reader, so repeated calls return the same
            // replacement and filter.
            get { return moReplacement; }
        }

        /// <summary>レベル取得</summary>
        /// <remarks>カンマテキスト読み込みクラスのレベルはファイル形式の判定を考慮し４とする。</remarks>
        /// <value>ファイル読込みの優先順位レベル</value>
        public override int Level
        {
            // Matches CommaMeasureDataFileRead; NCMeasureDataFileRead reports 1 and
            // NCNominalDataFileRead 0.
            get { return 4; }
        }

        /// <summary>使用しているファイルフィルター</summary>
        private IDialogFilter moFilter = new CommaFileFilter();

        /// <summary>ファイル読込み後のファイル名、ファイル内データ作成クラス</summary>
        private CommaNominalDataFileReplacement moReplacement = new CommaNominalDataFileReplacement();
    }
}
