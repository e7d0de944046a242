/*
 * Builds nominal data from an NC file. MakeData reads 2D points through ImportDataFileRead, using
 * an NC-specific cutter plus the selector and unit changer that the base class provides. It then
 * wraps each point with an evaluation direction and stores the result as the PointData of a
 * NominalData, so a different form data type makes the final cast throw.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.Cutter;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NCData
{
    /// <summary>
    /// 名目値 NCデータ用
    /// </summary>
    public class NCNominalDataFileReplacement : AbstractNominalDataReplacement
    {
        /// <summary>
        /// 読み込みのフィルタ
        /// </summary>
        private IDialogFilter moFilter = new NCFileFilter();
        /// <summary>
        /// フィルタ
        /// </summary>
        public override IDialogFilter Filter
        {
            get { return moFilter; }
        }

        /// <summary>
        /// IRFormDataからデータを作成する
        /// </summary>
        /// <param name="sFilePath">ファイルパス</param>
        /// <param name="oFormData">測定原器データ</param>
        public override void MakeData(string sFilePath, IFormData oFormData)
        {
            ImportDataFileRead oInport = new ImportDataFileRead();

            IFileImportCutter oCutter = new NCFileImportCutter();
            IFileImportSelector oSelector = this.Selector();
            IFileImportUnitChanger oUnitChange = this.UnitChanger();
            PointArray2d oPoint2 = oInport.Read(sFilePath, oCutter, oSelector, oUnitChange);

            // Each read point gives one output point in the same order, with the vector from
            // Vector2dXAxis as its evaluation direction; for example, 3 read points give an array
            // of length 3.
            PFEvalPointArray2d oArray = new PFEvalPointArray2d(oPoint2.Length());
            for (int i = 0; i < oPoint2.Length(); ++i)
            {
                 oArray[i] = new PFEvalPoint2d(oPoint2[i], SerializableVector2d.Vector2dXAxis());
            }
            ((NominalData)oFormData).PointData = oArray;
        }
    }
}
