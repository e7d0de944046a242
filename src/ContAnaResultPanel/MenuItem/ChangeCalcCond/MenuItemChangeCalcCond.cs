/*
 * Menu item that opens a dialog for editing calculation conditions and returns an undoable command
 * that has already been executed. For a group element, the work is handed to the group's
 * GroupCondShow, which returns the command. For a single process, a clone is edited through
 * CondShow. Only when CondShow returns true is a CommandChangeCalcCond built from the original and
 * the clone; otherwise the method returns null. The item is registered with an empty hot key and
 * with its dialog flag set.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ChangeCalcCond
{
    /// <summary>
    /// 計算条件変更メニューアイテムクラス
    /// </summary>
    public class MenuItemChangeCalcCond : ContAnaMenuItemBase, IMenuItemCmdFrameResult
    {
        //--- 定数定義    ---------------------------------------------------------------------
        //--- メンバ変数  ---------------------------------------------------------------------
        //--- メンバ関数  ---------------------------------------------------------------------

        #region コンストラクタ、初期化関数
        /// <summary>
        /// MenuItemChangeCalcCondコンストラクタ
        /// </summary>
        public MenuItemChangeCalcCond() : base("Res_CalcConditionChange", "", true, "I0108000")
        {
        }
        #endregion

        #region IMenuItemCmdFrameResult メンバ
        /// <summary>
        /// Undo機能のオブジェクト作成
        /// </summary>
        /// <param name="oFrameContAna">フレームコントローラクラスオブジェクト</param>
        /// <param name="oResultCalcData">調整点データントローラクラスオブジェクト</param>
        /// <returns>Undo機能のオブジェクト</returns>
        public IUndoCommand GetCommand(FrameContAna oFrameContAna, IResultCalcData oResultCalcData)
        {
            // Writes a debug log entry naming this entry point.
            moTimsLog.Debug("GetCommand");

            // Group elements take the group path. Everything else is treated as a single process.
            if (oResultCalcData.IsGroupElement)
            {
                // グループ計算条件変更
                ResultGroupElement oResultGroupElement = oResultCalcData as ResultGroupElement;
                // The group's own method shows the group dialog and supplies the command. Its
                // result is returned unchanged.
                return oResultGroupElement.GroupCondShow(oFrameContAna);
            }
            else
            {
                // 計算条件変更
                BaseContAnaProcess oTarget = oResultCalcData as BaseContAnaProcess;
                // The dialog edits a clone, so the target stays untouched when CondShow returns
                // false.
                BaseContAnaProcess oEdit = oTarget.Clone();
                // The return value of CondShow decides whether any command is made.
                bool tChange = oEdit.CondShow();
                if (tChange)
                {
                    // The command's constructor snapshots the target and decides about
                    // recalculation before Execute copies the edit in, so it must be created
                    // before the call on the next line.
                    IUndoCommand oCommand = new CommandChangeCalcCond(oFrameContAna, oResultCalcData, oEdit);
                    // Executed here, so the caller receives a command that has already been
                    // applied.
                    oCommand.Execute();
                    return oCommand;
                }
            }
            // Reached only on the single-process path when CondShow returned false. Null means no
            // command was produced.
            return null;
        }
        #endregion

        //--- プロパティ  ---------------------------------------------------------------------
        //--- 変数  ---------------------------------------------------------------------------

        /// <summary>ログ</summary>
        private static readonly TimsLogger moTimsLog
            = TimsLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        //--- 構造体          -----------------------------------------------------------------
        //--- クラス          -----------------------------------------------------------------
        //--- デリゲート      -----------------------------------------------------------------
        //--- イベント        -----------------------------------------------------------------
    }
}
