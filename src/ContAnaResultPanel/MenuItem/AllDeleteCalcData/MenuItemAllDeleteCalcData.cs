/*
 * Deletes every calculation process of an analysis frame after a yes/no confirmation, then updates
 * the active process and document state.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.Events;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.AllDeleteCalcData
{
    /// <summary>
    /// 演算処理結果全削除時のMenu処理
    /// </summary>
    public class MenuItemAllDeleteCalcData : ContAnaMenuItemBase, IMenuItemFrame
    {
        static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemAllDeleteCalcData()
            : base(Res.Res_AllDeleteCalcResult, "", false, "I0108100")
        { }

        public void Execute(FrameContAna oFrameContAna)
        {
            moTimsLog.Debug("Execute");

            //演算結果を全て削除しますか OK:全削除処理をする
            if (TimsMessageBox.ShowYesNoDialog(Res.Res_ContAna, Q.Q0108100))
            {
                // On Yes, all processes are deleted, the active process is synchronized again and
                // the document is marked changed. Clearing the undo/redo buffer afterwards means
                // the deletion cannot be undone and earlier history is discarded. On No, nothing
                // changes.
                oFrameContAna.ContAnaManager.AllProcessDelete(oFrameContAna);
                oFrameContAna.ContAnaManager.MakeSameActiveProcess();
                DocumentManager.ActiveDocument.SetDocumentChanged();
                DocumentManager.ActiveDocument.UndoRedoManager.UndoRedoBufferClear();
            }
        }
    }
}
