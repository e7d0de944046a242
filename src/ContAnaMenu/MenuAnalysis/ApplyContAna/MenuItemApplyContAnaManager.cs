/*
 * Builds new analysis data that refers to a selected existing ContAnaManager. GetMakeFormData
 * first lets each of the selected manager's process results check the document's selected form
 * data. It then checks the manager's index against the document, copies the manager, and links the
 * copy to the original. Because the checks come first, a check that throws stops the work before
 * any copy is made.
 */
using System;
using System.IO;
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CloneContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ApplyContAna
{
    internal class MenuItemApplyContAnaManager : MenuItemContAnaManagerClone
    {
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The source analysis data chosen by the user; set once by the constructor and read by
        /// each step.
        /// </summary>
        ContAnaManager moSelectContAnaManager;

        public MenuItemApplyContAnaManager(ContAnaManager oSelectContAnaManager)
        {
            this.moSelectContAnaManager = oSelectContAnaManager;
        }

        protected override IFormData GetMakeFormData(DocumentControl oDocumentControl)
        {
            moTimsLog.Debug("GetMakeFormData");

            CheckCalcKind(moSelectContAnaManager, oDocumentControl.SelectFormData);

            ContAnaManager oContAnaManager = ApplyContAnaData(oDocumentControl);

            return oContAnaManager;
        }

        /// <summary>
        /// 解析データ参照時の計算結果チェック
        /// </summary>
        private void CheckCalcKind(ContAnaManager oSelectContAnaManager, IFormData oSelectFormData)
        {
            foreach (BaseContAnaProcess process in oSelectContAnaManager.ContAnaProcessResultList)
            {
                process.CheckApplyContAna(oSelectFormData);
            }
        }

        /// <summary>
        /// 解析データ参照の作成
        /// </summary>
        private ContAnaManager ApplyContAnaData(DocumentControl oDocumentControl)
        {
            // 解析条件と所属フレームの設定状態のチェック
            moSelectContAnaManager.CheckContAnaManagerIndex(oDocumentControl);

            ContAnaManager oSaveFile;
            try
            {
                // File access failures while copying, whether I/O or permission errors, both
                // surface as TimsErrorException E0125404; other exceptions pass through unchanged.
                oSaveFile = CopyContAnaData(moSelectContAnaManager);
            }
            catch (IOException ex)
            {
                throw new TimsErrorException("E0125404", ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new TimsErrorException("E0125404", ex);
            }
            // The link is made only after a successful copy, between the copy and the selected
            // source.
            oSaveFile.MakeContAnaManagerLink(oDocumentControl, moSelectContAnaManager);

            return oSaveFile;
        }
    }
}
