/*
 * Replaces contour form data with the contents of a CDT file. Replace reads the file, converts it
 * into a fresh ImportData, checks the measured point count and point validity, and only then
 * copies the measurement, discontinuity points, stylus flag and cylinder import condition into the
 * FormDataContAna. A failing check throws before any field of the target is changed.
 */
using Brasanor.Selrazo.CalcSurf;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData
{
    /// <summary>
    /// Cdtファイル置換えデータ処理クラス
    /// </summary>
    public class CdtReplacement : Common.AbstractDataReplacement
    {
        private IDialogFilter moFilter = new CdtFilter();

        /// <summary>
        /// 置換えフィルター
        /// </summary>
        public override IDialogFilter Filter
        {
            get { return moFilter; }
        }

        /// <summary>
        /// CDT置換え処理
        /// </summary>
        /// <param name="sFileName">ファイル名</param>
        /// <param name="oFormData">帳票出力データ</param>
        public override void Replace(string sFileName, IFormData oFormData)
        {
            // Only TimsErrorException is caught, and it is rethrown as is; other exceptions pass
            // through uncaught.
            try
            {
                // ---------------------
                // cdt
                CdtData.Data.CdtFileRead oCdtRead = new CdtData.Data.CdtFileRead();

                // 読み込み
                CdtData.Data.CdtFileData oCdt = oCdtRead.CdtRead(sFileName);

                // 変換
                CdtData.Data.CdtToFormDataContAna oCdtToFormData = new CdtData.Data.CdtToFormDataContAna(oCdt);

                // Conversion goes into a new ImportData first, so the checks below run before the
                // form data is touched.
                ImportData oImportData = new ImportData();
                oCdtToFormData.MakeImportFormData(oImportData);

                // 座標点数チェック
                if (oImportData.MeasureData.Point2d.Length() < 5)
                {
                    throw new TimsErrorException("E0121082");
                }

                // Measured CDT data allows up to 450000 points: exactly 450000 passes and 450001
                // is rejected.
                if (oImportData.MeasureData.Point2d.Length() > 450000)
                {
                    throw new TimsErrorException("E0121081");
                }

                if (FormDataContAna.CheckEffectivePointList(oImportData.MeasureData.Point2d) == false)
                {
                    throw new TimsErrorException("E0121083");
                }

                // The cast needs oFormData to be a FormDataContAna.
                FormDataContAna oFormDataContAna = (FormDataContAna)oFormData;
                oFormDataContAna.MeasureData = oImportData.MeasureData;
                // The discontinuity points and cylinder condition are copied into the existing
                // objects, while MeasureData is replaced by reference.
                oFormDataContAna.DiscontinuityPointData.Copy(oImportData.DiscontinuityPointData);
                oFormDataContAna.IsChangeStylusParameter = oImportData.IsChangeStylusParameter;

                oFormDataContAna.CylinderDataImportCond.Copy(oImportData.CylinderDataImportCond);
            }
            catch (TimsErrorException)
            {
                //キャッシュ側で例外#1200315
                throw;
            }
        }
    }
}
