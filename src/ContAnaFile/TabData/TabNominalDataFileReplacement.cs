/*
 * Builds nominal point data from a tab-separated text file. MakeData reads the points with a tab
 * cutter and the base class selector and unit changer. It then pairs each point with the X-axis
 * vector into a PFEvalPointArray2d and assigns that array to the PointData of the form data, which
 * must be a NominalData or the cast throws.
 */
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.TabData
{
    public class TabNominalDataFileReplacement : AbstractNominalDataReplacement
    {
        /// <summary>ファイルフィルタ</summary>
        IDialogFilter moFilter = new TabFileFilter();

        /// <summary>コンストラクタ</summary>
        public TabNominalDataFileReplacement()
        {            
        }

        public override IDialogFilter Filter
        {
            get { return moFilter; }
        }

        /// <summary>
        /// Tabデータからノミナルデータ作成
        /// </summary>
        /// <param name="sFilePath">ファイルパス</param>
        /// <param name="oFormData">フォームデータ</param>
        public override void MakeData(string sFilePath, IFormData oFormData)
        {
            // まず全データを取得
            ImportDataFileRead lcoDataFileRead = new ImportDataFileRead();
            // A tab is the column separator; this is the only difference from the space nominal
            // replacement.
            IFileImportCutter lcoCutter = new Common.Cutter.TxtFileImportCutter('\t');
            IFileImportSelector lcoSelector = Selector();
            IFileImportUnitChanger lcoUnitChanger = UnitChanger();

            // 先にデータを取得して、読みこみデータの不正データ対応を行った後、データとして格納する
            PointArray2d loTempData = lcoDataFileRead.Read(sFilePath, lcoCutter, lcoSelector, lcoUnitChanger);

            // The array length equals the number of points read; when Read returns nothing, an
            // empty array still replaces the form's point data.
            PFEvalPointArray2d lcoPoints = new PFEvalPointArray2d(loTempData.Length());
            for (int i = 0; i < loTempData.Length(); i++)
            {
                // All points share the X-axis vector, so the file supplies positions only.
                lcoPoints[i] = new PFEvalPoint2d(loTempData[i], 
                    ContAnaCheckValue.SerializableVector2d.Vector2dXAxis());

            }

            ((NominalData)oFormData).PointData = lcoPoints;
        }
    }
}
