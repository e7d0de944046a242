/*
 * Opens the calculation element display settings dialog from the menu and turns an accepted edit
 * into an undoable command that has already been applied.
 */
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SystemController;

using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay
{
    /// <summary>
    /// メニューアイテム_計算要素表示条件
    /// </summary>
    public class MenuItemCalcElementDisplayCond : ContAnaMenuItemBase, IMenuItemCmdFrame
    {
        #region メンバ
        /// <summary> ログ出力 </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region メソッド
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemCalcElementDisplayCond()
            : base("Res_CalcElementDisplayCond", "", true, "I0108450")
        {
        }
        #endregion

        #region コマンド定義
        public IUndoCommand GetCommand(FrameContAna oFrameContAna)
        {
            moTimsLog.Debug("GetCommand");

            using (FrmCalcElementDisplayCond oFrm = new FrmCalcElementDisplayCond())
            {
                // The dialog edits a clone, so the manager's live settings stay untouched until
                // OK, and the command's constructor then snapshots those untouched settings as its
                // undo state.
                CalcElementDisplayCond oClone = oFrameContAna.ContAnaManager.CalcElementDisplayCond.Clone();
                oFrm.InitData(oClone);

                if (oFrm.ShowDialog() == DialogResult.OK)
                {
                    oFrm.GetData(oClone);

                    IUndoCommand oCommand = new CommandCalcElementDisplayCond(oFrameContAna, oClone);
                    // The command runs here before it is returned, so the caller receives a change
                    // that is already in effect.
                    oCommand.Execute();

                    return oCommand;
                }
            }

            // Any dialog result other than OK gives null and no command; the using block disposes
            // the form in either case.
            return null;
        }
        #endregion
        #endregion
    }
}
