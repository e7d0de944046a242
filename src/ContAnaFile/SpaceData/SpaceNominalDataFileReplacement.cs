/*
 * Builds nominal point data from a space-separated text file. MakeData reads the file through
 * ImportDataFileRead, using a space cutter plus the selector and unit changer supplied by the base
 * class. It then wraps each 2D point with the X-axis vector into a PFEvalPointArray2d and stores
 * that array as the PointData of the form data, which must be a NominalData or the cast throws.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.SpaceData
{
    public class SpaceNominalDataFileReplacement : AbstractNominalDataReplacement
    {
        /// <summary>ファイルフィルタ</summary>
        IDialogFilter moFilter = new SpaceFileFilter();

        /// <summary>コンストラクタ</summary>
        public SpaceNominalDataFileReplacement()
        {
        }

        public override IDialogFilter Filter
        {
            get { return moFilter; }
        }

        /// <summary>
        /// Spaceデータからノミナルデータ作成
        /// </summary>
        /// <param name="sFilePath">ファイルパス</param>
        /// <param name="oFormData">フォームデータ</param>
        public override void MakeData(string sFilePath, IFormData oFormData)
        {
            // まず全データを取得
            ImportDataFileRead lcoDataFileRead = new ImportDataFileRead();
            // A space is the column separator; the tab nominal replacement builds the same reader
            // setup with a tab instead.
            IFileImportCutter lcoCutter = new Common.Cutter.TxtFileImportCutter(' ');
            IFileImportSelector lcoSelector = Selector();
            IFileImportUnitChanger lcoUnitChanger = UnitChanger();

            // 先にデータを取得して、読みこみデータの不正データ対応を行った後、データとして格納する
            PointArray2d loTempData = lcoDataFileRead.Read(sFilePath, lcoCutter, lcoSelector, lcoUnitChanger);

            // The output array is sized to the read count, so if Read returns no points an empty
            // array is still stored on the form.
            PFEvalPointArray2d lcoPoints = new PFEvalPointArray2d(loTempData.Length());
            for (int i = 0; i < loTempData.Length(); i++)
            {
                // Every point gets the same X-axis vector; nothing from the file sets a per-point
                // direction.
                lcoPoints[i] = new PFEvalPoint2d(loTempData[i],
                    ContAnaCheckValue.SerializableVector2d.Vector2dXAxis());

            }

            ((NominalData)oFormData).PointData = lcoPoints;
        }
    }
}
