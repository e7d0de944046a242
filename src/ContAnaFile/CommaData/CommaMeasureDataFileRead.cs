/*
 * Connects comma-separated measured-data import to the reader framework. It exposes the csv
 * filter, a CommaMeasureDataFileReplacement that reads a file into the form data, and a fixed
 * level.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.Resource;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CommaData
{
    /// <summary>Commaテキストファイル測定データ読込みクラス</summary>
    /// <remarks>Commaテキストファイルを読み込み、測定データを作成する</remarks>
    public class CommaMeasureDataFileRead : AbstractDataReader
    {
        /// <summary>使用しているファイルフィルター</summary>
        public override IDialogFilter Filter
        {
            // Returns the same filter object on every call, created once together with the reader.
            get { return moFilter; }
        }

        /// <summary>ファイル読込み後のファイル名、ファイル内データ作成クラス</summary>
        /// <value>Commaテキストファイルを読み込み、ディレクトリ名、ファイル名を生成し、ファイル内データを作成する</value>
        public override AbstractDataReplacement Replacement
        {
            get { return moReplacement; }
        }

        /// <summary>レベル取得</summary>
        /// <remarks>カンマテキスト読み込みクラスのレベルはファイル形式の判定を考慮し４とする。</remarks>
        /// <value>ファイル読込みの優先順位レベル</value>
        public override int Level
        {
            // Same level as CommaNominalDataFileRead; the NC readers report 1 and 0.
            get { return 4; }
        }

        /// <summary>使用しているファイルフィルター</summary>
        private IDialogFilter moFilter = new CommaFileFilter();

        /// <summary>ファイル読込み後のファイル名、ファイル内データ作成クラス</summary>
        private CommaMeasureDataFileReplacement moReplacement = new CommaMeasureDataFileReplacement();
    }
}
