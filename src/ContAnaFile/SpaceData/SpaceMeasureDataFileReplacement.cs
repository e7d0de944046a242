/*
 * Reads measurement points from a space-separated text file into a FormDataContAna. MakeData
 * passes the file through ImportDataFileRead with a cutter built on the space character and the
 * selector and unit changer the base class supplies. It then stores the resulting point array as
 * the measurement data's Point2d.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.Cutter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.SpaceData
{
    /// <summary>
    /// HVL用の置換処理
    /// </summary>
    public class SpaceMeasureDataFileReplacement : AbstractDataReplacement
    {
        /// <summary>
        /// ダイアログフィルタ
        /// </summary>
        private IDialogFilter moFilter = new SpaceFileFilter();
        /// <summary>
        /// フィルタ
        /// </summary>
        public override IDialogFilter Filter
        {
            get
            {
                return moFilter;
            }
        }

        /// <summary>
        /// ファイルから生成を行う
        /// </summary>
        /// <param name="sFilePath">読み込むファイルのファイルパス</param>
        /// <param name="oFormData">測定原器データ</param>
        public override void MakeData(string sFilePath, IFormData oFormData)
        {
            ImportDataFileRead oInport = new ImportDataFileRead();

            IFileImportCutter oCutter = new TxtFileImportCutter(' ');
            IFileImportSelector oSelector = this.Selector();
            IFileImportUnitChanger oUnitChange = this.UnitChanger();
            // If oFormData is not a FormDataContAna, the cast in the next statement throws
            // InvalidCastException after the file has already been read.
            PointArray2d oPointArray = oInport.Read(sFilePath, oCutter, oSelector, oUnitChange);

            ((FormDataContAna)oFormData).MeasureData.Point2d = oPointArray;
        }
    }
}
