/*
 * Turns a tab-separated text file into measurement data. MakeData reads points through
 * ImportDataFileRead, using a tab cutter plus the selector and unit changer from the base class,
 * and assigns the resulting point array directly to the form's measure data.
 */
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.TabData
{
    public class TabMeasureDataFileReplacement : AbstractDataReplacement
    {
        /// <summary>ファイルフィルタ</summary>
        IDialogFilter moFilter = new TabFileFilter();

        /// <summary>コンストラクタ</summary>
        public TabMeasureDataFileReplacement()
        {            
        }

        public override IDialogFilter Filter
        {
            get { return moFilter; }
        }

        /// <summary>
        /// Tabデータから測定データ作成
        /// </summary>
        /// <param name="sFilePath">ファイルパス</param>
        /// <param name="oFormData">フォームデータ</param>
        public override void MakeData(string sFilePath, IFormData oFormData)
        {
            // まず全データを取得
            ImportDataFileRead lcoDataFileRead = new ImportDataFileRead();
            // The tab is the column separator; apart from this character, the reading setup
            // matches the space nominal replacement.
            IFileImportCutter lcoCutter = new Common.Cutter.TxtFileImportCutter('\t');
            IFileImportSelector lcoSelector = Selector();
            IFileImportUnitChanger lcoUnitChanger = UnitChanger();

            // TABデータから点群を作成する
            ((FormDataContAna)oFormData).MeasureData.Point2d = lcoDataFileRead.Read(sFilePath, lcoCutter, lcoSelector, lcoUnitChanger);

        }
    }
}
