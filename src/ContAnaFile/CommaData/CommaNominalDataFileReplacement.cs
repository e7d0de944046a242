/*
 * Reads a comma-separated file into nominal design data. ImportDataFileRead produces a plain point
 * array through a comma cutter and the selector and unit changer from the base class. Each point
 * is then wrapped with a fixed normal vector, and the resulting array is stored on the NominalData
 * form data.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common.Cutter;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.Resource;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CommaData
{
    /// <summary>Commaテキストファイル設計値データ作成クラス</summary>
    /// <remarks>既定のテキストファイルを読み込み、設計値データを作成する。</remarks>
    public class CommaNominalDataFileReplacement : AbstractNominalDataReplacement
    {
        /// <summary>使用しているファイルフィルター</summary>
        private IDialogFilter moFilter = new CommaFileFilter();

        /// <summary>使用しているファイルフィルター</summary>
        public override IDialogFilter Filter
        {
            get { return moFilter; }
        }

        /// <summary>テキストファイルを読み込み設計値データを作成する</summary>
        /// <param name="sFilePath">フルパスファイル名</param>
        /// <param name="oFormData">データを作成するフォームデータクラス</param>
        public override void MakeData(string sFilePath, IFormData oFormData)
        {
            //各種データを生成
            ImportDataFileRead oImport = new ImportDataFileRead();
            // Comma delimiter with quote handling, the same cutter setup the measured-data
            // replacement uses.
            IFileImportCutter oCut = new TxtFileImportCutter(',');
            IFileImportSelector oSelect = this.Selector();
            IFileImportUnitChanger oChange = this.UnitChanger();
            //取り込んだデータをクラスに保存する
            global::Brasanor.Selrazo.Calc2d.Element.PointArray2d oPoints = oImport.Read(sFilePath, oCut, oSelect, oChange);
            //設計値ファイルでは取り込まれたデータのZ軸値を0とし法線ベクトルはX軸を埋める
            global::Brasanor.Selrazo.Calc2d.PFEval.Element.PFEvalPointArray2d oEvalPoints = new global::Brasanor.Selrazo.Calc2d.PFEval.Element.PFEvalPointArray2d(oPoints.Length());
            // The evaluation array is sized to the imported count, so index i maps one to one; for
            // example, three imported points give three evaluation points in the same order.
            for (int i = 0; i < oPoints.Length(); i++)
            {
                // Every point gets the same normal from SerializableVector2d.Vector2dXAxis(),
                // whatever the shape of the contour.
                oEvalPoints[i] = new global::Brasanor.Selrazo.Calc2d.PFEval.Element.PFEvalPoint2d(oPoints[i], SerializableVector2d.Vector2dXAxis());
            }
            ((ContAnaFormData.NominalFormData.NominalData)oFormData).PointData = oEvalPoints;
        }
    }
}
