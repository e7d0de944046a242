/*
 * Flips the shared cursor orientation between horizontal and vertical each time this menu item
 * runs, then tells any listeners. Execute reads the orientation from the ContAnaSystemCond
 * singleton's operation condition and writes the opposite value back to it. Only after that write
 * does it raise ChangeVerticalHorizontalEvent with empty arguments. The frame argument is not
 * read.
 */
using System;
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// メニューアイテム　縦横切替
    /// </summary>
    public class MenuItemVerticalHorizontal : ContAnaMenuItemBase, IMenuItemFrame
    {
        /// <summary>
        /// TimsLogger
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// ChangeVerticalHorizontalEvent
        /// </summary>
        public event EventHandler<System.EventArgs> ChangeVerticalHorizontalEvent;

        /// <summary>
        /// MenuItem
        /// </summary>
        public MenuItemVerticalHorizontal() :
            base("Res_VerticalHorizontal", "", false, "I0120816")
        {

        }

        /// <summary>
        /// カーソルの縦横を切り替える
        /// </summary>
        public void Execute(FrameContAna oFrameContAna)
        {
            moTimsLog.Debug("Execute");
            // Only Horizontal becomes Vertical; every other value, Vertical included, falls to the
            // else branch and becomes Horizontal.
            if (ContAnaSystemCond.GetInstance.OperationCond.CursorVerticalHorizontal == E_CursorVerticalHorizontal.Horizontal)
            {
                ContAnaSystemCond.GetInstance.OperationCond.CursorVerticalHorizontal = E_CursorVerticalHorizontal.Vertical;
            }
            else
            {
                ContAnaSystemCond.GetInstance.OperationCond.CursorVerticalHorizontal = E_CursorVerticalHorizontal.Horizontal;
            }

            // The event is raised after the new orientation is stored, so handlers read the
            // updated value. The null check skips the call when no handler is attached.
            if (ChangeVerticalHorizontalEvent != null)
            {
                this.ChangeVerticalHorizontalEvent.Invoke(this, System.EventArgs.Empty);
            };
        }
    }
}
