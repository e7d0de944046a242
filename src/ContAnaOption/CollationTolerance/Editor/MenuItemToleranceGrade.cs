/*
 * Lets the user edit the continuous-analysis tolerance grade condition in a dialog and applies it
 * as an undoable command. GetCommand copies the manager's current condition and hands the copy to
 * the selector form. Only when the dialog returns OK does it wrap the edited copy in a command,
 * run it and return it.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Command;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;
using System.Reflection;
using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Editor
{
    /// <summary>
    /// 連続分析_公差グレードクラス
    /// </summary>
    public class MenuItemToleranceGrade : ContAnaMenuItemBase, IMenuItemCmdFrame
    {
        /// <summary>ログユーティリティーへのインスタンス</summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>コンストラクター</summary>
        public MenuItemToleranceGrade() : base("Res_Tolerance_Setting", "", true, "I0126200")
        {
        }

        /// <summary>
        /// Undo/Redo用のCmdを作成し返す
        /// </summary>
        /// <param name="oFrameContAna">連続分析Frame</param>
        /// <returns>Undo/Redo用のコマンドのインスタンス</returns>
        public IUndoCommand GetCommand(FrameContAna oFrameContAna)
        {
            moTimsLog.Debug("GetCommand");

            using (FrmToleranceTableSelecter frm = new FrmToleranceTableSelecter())
            {
                // The form edits this clone, not the manager's own object.
                ToleranceGradeCond cond = oFrameContAna.ContAnaManager.ToleranceGradeCond.Clone();

                frm.InitData(cond);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    IUndoCommand oCmd = new CommandToleranceGradeCond(oFrameContAna, cond);
                    // The command runs here before it is returned, so the caller receives one that
                    // has already been applied.
                    oCmd.Execute();
                    return oCmd;
                }
            }
            // Null means the dialog closed with any result other than OK, and no command is made.
            return null;
        }
    }
}
