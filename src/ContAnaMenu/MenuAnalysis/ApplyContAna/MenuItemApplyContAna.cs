/*
 * Menu command that applies existing analysis data. It gathers each result-type analysis form data
 * item in the active document, shows them in FrmContAnaApplication, and returns the undo command
 * the dialog builds when the user confirms.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CloneContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Dtp;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ApplyContAna
{
    public class MenuItemApplyContAna : MenuItemAddContAna
    {
        private List<ContAnaManager> moContAnaDataList = new List<ContAnaManager>();

        public MenuItemApplyContAna()
            : base(false, "Res_ApplyContAna", E_Menu.Analysis, "C", true, "Res_ApplyContAna_Explanation", "I0121170", E_ToolbarCategory.File)
        {
        }

        /// <summary>
        /// 解析データ作成
        /// </summary>
        internal override IUndoCommand MakeContAnaManager(DocumentControl oDocumentControl)
        {
            // Throws before the dialog is shown if the document has no analysis results, so the
            // dialog never opens with an empty list.
            GetContAnaDataList();
            using (FrmContAnaApplication frm = new FrmContAnaApplication())
            {
                frm.InitData(oDocumentControl, moContAnaDataList);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    return frm.GetData();
                }
            }
            // Cancelling or closing the dialog gives null, with no command.
            return null;
        }

        /// <summary>
        /// フォームデータ一覧を取得する。
        /// </summary>
        private void GetContAnaDataList()
        {
            // The list is a field reused across invocations, so it is emptied first to drop
            // entries from an earlier call.
            moContAnaDataList.Clear();
            var formDataList = DocumentManager.ActiveDocument.Document.FormDataList;

            foreach (var data in formDataList)
            {
                // 注目データを選択
                if ((data.DataType == Selrazo.Tims.Document.Elements.E_DataType.Result) &&
                    (data.FormData == Selrazo.Tims.Document.Elements.E_FormData.Analysis))
                {
                    // Only items whose data type is Result and whose form data is Analysis are
                    // taken; the cast throws if such an item is not a ContAnaManager.
                    moContAnaDataList.Add((ContAnaManager)data);
                }
            }

            if (moContAnaDataList.Count == 0)
            {
                throw new TimsErrorException("E0125400");
            }
        }
    }
}
