/*
 * Loads an NC program file as measured points. ImportDataFileRead passes each non-empty line
 * through NCFileImportCutter and through the selector and unit changer from the base class. The
 * resulting PointArray2d replaces the form's measured Point2d.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.Cutter;
using Brasanor.Selrazo.Tims.Resource;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NCData
{
    /// <summary>NCファイル測定データ作成クラス</summary>
    /// <remarks>NCファイルを読み込み、測定データを作成する</remarks>
    public class NCMeasureDataFileReplacement : AbstractDataReplacement
    {
        /// <summary>使用しているファイルフィルター</summary>
        private IDialogFilter moFilter = new NCFileFilter();

        /// <summary>使用しているファイルフィルター</summary>
        public override IDialogFilter Filter
        {
            get { return moFilter; }
        }

        /// <summary>NCファイルを読み込み測定データを作成する</summary>
        /// <param name="sFilePath">フルパスファイル名</param>
        /// <param name="oFormData">データを作成するフォームデータクラス</param>
        public override void MakeData(string sFilePath, IFormData oFormData)
        {
            ImportDataFileRead oImport = new ImportDataFileRead();
            // The NC cutter requires X, Y and Z on each line in that order and yields the three
            // fields that its CheckFormat demands.
            IFileImportCutter oCut = new NCFileImportCutter();
            IFileImportSelector oSelect = this.Selector();
            IFileImportUnitChanger oChange = this.UnitChanger();
            // Any exception from reading propagates before the form is assigned, so a failed read
            // leaves the previous measured data in place.
            global::Brasanor.Selrazo.Calc2d.Element.PointArray2d oPoints = oImport.Read(sFilePath, oCut, oSelect, oChange);
            ((ContAnaFormData.FormDataContAna)oFormData).MeasureData.Point2d = oPoints;
        }
    }
}
