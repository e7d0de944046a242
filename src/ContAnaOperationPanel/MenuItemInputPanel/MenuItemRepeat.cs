/*
 * Menu item that flips the shared OperationCond.Repeat flag and raises ChangeRepeatEvent. It
 * implements the parameterless IMenuItem, so it needs no frame or process.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// メニューアイテム　リピート切替
    /// </summary>
    public class MenuItemRepeat : ContAnaMenuItemBase, IMenuItem
    {
        /// <summary>
        /// リピート切替完了イベント
        /// </summary>
        public event EventHandler<EventArgs> ChangeRepeatEvent;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemRepeat()
            : base("Res_Repeat", "", false, "I0120818")
        {
        }

        /// <summary>
        /// リピートの有無を切り替える
        /// </summary>
        public void Execute()
        {
            // The flag is on the ContAnaSystemCond singleton, so every reader sees the new value.
            // Without subscribers only the flag changes.
            ContAnaSystemCond.GetInstance.OperationCond.Repeat = !ContAnaSystemCond.GetInstance.OperationCond.Repeat;
            if (this.ChangeRepeatEvent != null)
            {
                this.ChangeRepeatEvent(this, EventArgs.Empty);
            }
        }
    }
}
