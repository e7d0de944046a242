/*
 * Builds an independent copy of the selected ContAnaManager by round-tripping it through a
 * temporary document zip. The object is XML-serialized into a Content.xml entry together with
 * whatever its DocSave stores under "form", then read back with XmlSerializer and DocLoad.
 * GetMakeFormData drives the flow: it first rejects managers whose process results include
 * surface-data transfer or polar transfer steps, then copies, turns IO and access failures into
 * TimsErrorException, and links the copy to the document. The copy has its overlap and apply flags
 * cleared, its link key set to -1 and its unique number set to 0, so it can be registered as a new
 * form.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;

using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CloneContAnaManager
{
    internal class MenuItemContAnaManagerClone : MenuItemCreateFormData
    {
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public MenuItemContAnaManagerClone()
            : base("", E_Menu.Component, "", false, "", "", E_ToolbarCategory.None)
        {
        }

        #region オーバーライド
        protected override IFormData GetMakeFormData(DocumentControl oDocumentControl)
        {
            // A direct cast, so a selected form that is not a ContAnaManager throws
            // InvalidCastException here.
            ContAnaManager oSelectContAnaManager
                = (ContAnaManager)oDocumentControl.SelectFormData;

            moTimsLog.Debug("GetMakeFormData");
            // Validation runs before any copying, so a rejected manager leaves no temp file and no
            // new data behind.
            CheckCalcKind(oSelectContAnaManager);

            return CopyContAnaData(oDocumentControl, oSelectContAnaManager);
        }

        /// <summary>
        /// 複製可能かどうか判定する
        /// </summary>
        /// <param name="oSelectContAnaManager"></param>
        private void CheckCalcKind(ContAnaManager oSelectContAnaManager)
        {
            // Scans the process results in list order, and the first matching transfer type aborts
            // with its message key. A manager with several such steps reports only the first one.
            foreach (BaseContAnaProcess oBaseContAnaProcess in oSelectContAnaManager.ContAnaProcessResultList)
            {
                switch (oBaseContAnaProcess.ProcessType)
                {
                    // The single-surface transfer kinds share one error key.
                    case E_ContAnaProcessType.NormalSurfDataTransfer:
                    case E_ContAnaProcessType.NominalSurfDataTransfer:
                    case E_ContAnaProcessType.LineSurfDataTransfer:
                    case E_ContAnaProcessType.CircleSurfDataTransfer:
                        throw new TimsErrorException("E0125300");

                    // The dual-surface transfer kinds share a different key.
                    case E_ContAnaProcessType.DualSurfDataTransfer:
                    case E_ContAnaProcessType.LineDualSurfDataTransfer:
                    case E_ContAnaProcessType.CircleDualSurfDataTransfer:
                        throw new TimsErrorException("E0115612");

                    case E_ContAnaProcessType.TransferPolar:
                        throw new TimsErrorException("E0125302");

                    // Every other process type is accepted for cloning.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// ファイルが見つかりません等のエラー処理追加
        /// </summary>
        /// <param name="oDocumentControl"></param>
        /// <param name="oSelectContAnaManager"></param>
        /// <returns></returns>
        private ContAnaManager CopyContAnaData(DocumentControl oDocumentControl, ContAnaManager oSelectContAnaManager)
        {
            ContAnaManager oNewContAnaManager;
            // FileNotFoundException derives from IOException, so missing files land in the first
            // catch. Both catches wrap the failure under the same message key and keep the inner
            // exception.
            try
            {
                oNewContAnaManager = CopyContAnaData(oSelectContAnaManager);
            }
            catch (System.IO.IOException oException)
            {
                throw new TimsErrorException("E0125301", oException);
            }
            catch (UnauthorizedAccessException oException)
            {
                throw new TimsErrorException("E0125301", oException);
            }

            // Linking runs only after a successful copy, and it runs on the copy rather than on
            // the source.
            oNewContAnaManager.MakeContAnaCloneLink(oDocumentControl);
            return oNewContAnaManager;
        }

        /// <summary>
        /// コンポーネント解析結果の複製
        /// </summary>
        /// <param name="oSelectContAnaManager"></param>
        /// <returns></returns>
        protected ContAnaManager CopyContAnaData(ContAnaManager oSelectContAnaManager)
        {
            ContAnaManager oNewContAnaManager;
            // Writing and reading must both happen inside this using block and in this order,
            // because ReadContAnaManager opens the Content.xml entry that WriteContAnaManager has
            // just produced on the same controller.
            using (DocZipStreamController oController
                = new DocZipStreamController(SysCond.FileVersion.FileVersionManager.Document, false))
            {
                // GetTempFileName creates a zero-byte file with a unique name. Create reuses that
                // path for the zip, and the file is deleted once reading has finished.
                string stempZipPath = Path.GetTempFileName();
                oController.Create(stempZipPath);

                WriteContAnaManager(oController, oSelectContAnaManager);
                oNewContAnaManager = ReadContAnaManager(oController);

                File.Delete(stempZipPath);
            }

            //クローン用にデータを補正する。
            oNewContAnaManager.IsOverlapCont = false;
            // The apply flag is cleared along with the overlap flag, so the copy does not start
            // out applied.
            oNewContAnaManager.IsApplyContAna = false;
            oNewContAnaManager.DocumentLinkKey = -1;    //DocumentLinkKeyはドキュメントインデックスリンクでセットされる
            // Reset so the copy does not carry the source's unique form number.
            oNewContAnaManager.UniqueFormDataNo = 0;
            return oNewContAnaManager;
        }

        private void WriteContAnaManager(DocZipStreamController oController, ContAnaManager oSelectContAnaManager)
        {
            // This entry name must match the one ReadContAnaManager opens.
            Stream oStream = oController.GetWriter("Content.xml");
            using (XmlWriter oWriter = new XmlTextWriter(oStream, Encoding.UTF8))
            {
                oWriter.WriteStartDocument();
                XmlSerializer oSerializer = new XmlSerializer(oSelectContAnaManager.GetType());
                oSerializer.Serialize(oWriter, oSelectContAnaManager);
                // DocSave is called between Serialize and WriteEndDocument with the same
                // controller and the "form" key that DocLoad uses on the read side, so DocLoad can
                // find what was stored.
                oSelectContAnaManager.DocSave(oController, "form");
                oWriter.WriteEndDocument();
                // Flush pushes buffered XML into the controller's stream before the writer is
                // disposed.
                oWriter.Flush();
            }
        }

        private ContAnaManager ReadContAnaManager(DocZipStreamController oController)
        {
            ContAnaManager oNewContAnaManager = null;
            // Opens the entry written by WriteContAnaManager on this same controller.
            Stream oStream = oController.GetReader("Content.xml");
            try
            {
                XmlSerializer oSerializer
                    = new XmlSerializer(typeof(ContAnaManager));

                oNewContAnaManager
                    = (ContAnaManager)oSerializer.Deserialize(oStream);
                // DocLoad restores, from the same controller and key, whatever DocSave stored for
                // the source.
                oNewContAnaManager.DocLoad(oController, "form");
            }
            finally
            {
                // The stream is closed in finally, so the entry is released even if
                // deserialization throws. The controller itself is disposed by the caller's using
                // block.
                oStream.Close();
                oStream.Dispose();
            }
            return oNewContAnaManager;
        }
        #endregion
    }
}
