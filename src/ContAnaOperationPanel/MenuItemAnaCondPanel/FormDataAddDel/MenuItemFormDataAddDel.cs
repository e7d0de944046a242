/*
 * Lets the user add or remove form data of an analysis frame through a dialog, then brings the
 * analysis state and the active document up to date. The change is refused while the manager is
 * linked to another document.
 */
using System.Reflection;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.FormDataAddRemove;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.Events;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDataAddDel
{
    /// <summary>
    /// 形状データ追加削除のMenu処理
    /// </summary>
    public class MenuItemFormDataAddDel : ContAnaMenuItemBase, IMenuItemFrame
    {
        static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemFormDataAddDel()
            : base(Res.Res_AddRemoveContAnaFormData, "", true, "I0108300")
        { }

        public void Execute(FrameContAna oFrameContAna)
        {
            // A DocumentLinkKey other than -1 blocks the dialog entirely and only shows an
            // information message.
            moTimsLog.Debug("Execute");

            //親データがある場合は削除できない
            if (oFrameContAna.ContAnaManager.DocumentLinkKey != -1)
            {
                //データ解析実行時は追加削除できません。
				TimsMessageBox.ShowInfomationDialog(Res.Res_ContAna, Info.J0001800);
                return;
            }

            using (FrmAddRemoveContAnaFromData frm = new FrmAddRemoveContAnaFromData())
            {
                frm.Init(oFrameContAna);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // After OK, the active process is synchronized and a ContAnalysis form-data
                    // change is raised, then the document is marked changed. The undo/redo buffer
                    // is cleared last, so neither this edit nor any earlier step can be undone. A
                    // cancelled dialog changes nothing.
                    oFrameContAna.ContAnaManager.MakeSameActiveProcess();
                    DocumentManager.ActiveDocument.OnChangeFormData(E_EventType.ContAnalysis);
                    DocumentManager.ActiveDocument.SetDocumentChanged();
                    DocumentManager.ActiveDocument.UndoRedoManager.UndoRedoBufferClear();
                }
            }
        }
    }
}
