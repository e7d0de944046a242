/*
 * Loads a cud file into a FormDataContAna. The file is a zip archive whose form data sits under
 * CrdWriter.FilePath. Replace first checks that the file exists and reads it into a fresh
 * ImportData. It then checks the point count and point validity, and only after that copies the
 * measurement data and related settings into the target and updates the target with the file's
 * version. Errors are mapped to TimsErrorException codes.
 */
using System;
using System.IO;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.SpaceData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData
{
    /// <summary>
    ///  cud用置換
    /// </summary>
    public class CrdReplacement : AbstractDataReplacement
    {
        /// <summary>
        /// ダイアログフィルタ
        /// </summary>
        private IDialogFilter moFilter = new CrdFilter();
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
        /// タイムスのデータファイルを展開する
        /// </summary>
        /// <param name="sFileName">ファイル名</param>
        /// <param name="oFormData">データ</param>
        public override void Replace(string sFileName, IFormData oFormData)
        {
            // This check sits outside the try block, so a missing file raises E0000037 directly
            // instead of going through the handlers below.
            if (!System.IO.File.Exists(sFileName))
            {
                throw new TimsErrorException("E0000037");
            }

            try
            {
                ImportData oImportData = new ImportData();
                VersionInfo oReadVersion;
                using (DocZipStreamController oZipFile =
                    new DocZipStreamController(FileVersionManager.ContAnaData))
                {
                    oZipFile.Open(sFileName);
                    oImportData.DocLoad(oZipFile, CrdWriter.FilePath);
                    // The version is cloned inside the using block, before the zip controller is
                    // disposed, and is later passed to UpdateFormData.
                    oReadVersion = oZipFile.Version.Clone();
                }

                // Accepted point counts run from 5 to 450000 inclusive: 4 points raise E0121082
                // and 450001 points raise E0121081.
                if (oImportData.MeasureData.Point2d.Length() < 5)
                {
                    throw new TimsErrorException("E0121082");
                }

                if (oImportData.MeasureData.Point2d.Length() > 450000)
                {
                    throw new TimsErrorException("E0121081");
                }

                // This check runs on the imported data before anything is written to oFormData, so
                // a rejected file leaves the target unchanged.
                if (!FormDataContAna.CheckEffectivePointList(oImportData.MeasureData.Point2d))
                {
                    throw new TimsErrorException("E0121083");
                }

                {
                    // If oFormData is not a FormDataContAna, this cast throws and the general
                    // handler below turns the error into E0230004.
                    FormDataContAna oTmpFormData = (FormDataContAna)oFormData;
                    ////座標情報にはアクセスできない
                    ////自動座標系の情報更新
                    oImportData.AutoCoordSysInfo.Copy(oTmpFormData.AutoCoordSysInfo, false);

                    ///測定原器にわたすデータを作成
                    oTmpFormData.MeasureData = oImportData.MeasureData;
                    oTmpFormData.DiscontinuityPointData.Copy(oImportData.DiscontinuityPointData);
                    oTmpFormData.CylinderDataImportCond.Copy(oImportData.CylinderDataImportCond);
                    // Stylus parameters are marked as not changeable only for the
                    // MeasDetectorContLps detector; any other detector sets the flag to true.
                    if (oTmpFormData.MeasureData.MeasDataInfo.MeasDetector ==
                        E_DetectorContAna.MeasDetectorContLps)
                    {
                        oTmpFormData.IsChangeStylusParameter = false;
                    }
                    else
                    {
                        oTmpFormData.IsChangeStylusParameter = true;
                    }

                    AbstractFormData oFormDataRef = oFormData as AbstractFormData;
                    oFormDataRef.UpdateFormData(oReadVersion);
                }
            }
            catch (FileVersionException ex)
            {
                throw new TimsErrorException("E0121084", ex);
            }
            catch (TimsErrorException)
            {
                // The exception is rethrown unchanged so the specific codes raised above are not
                // replaced by the generic E0230004.
                throw;
            }
            catch (Exception ex)
            {
                throw new TimsErrorException("E0230004", ex);
            }
        }
    }
}
