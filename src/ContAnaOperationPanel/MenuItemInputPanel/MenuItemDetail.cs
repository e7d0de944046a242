/*
 * Menu item that flips the shared OperationCond.Detail flag and then raises ChangeDetailEvent so
 * subscribers can react. Its resource key is always "Res_MultiScopeOff", whatever the current
 * state.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// メニューアイテム　詳細（マルチ範囲）切替
    /// </summary>
    public class MenuItemDetail : ContAnaMenuItemBase, IMenuItemFrameProcess
    {
        /// <summary>
        /// 詳細切替完了イベント
        /// </summary>
        public event EventHandler<EventArgs> ChangeDetailEvent;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemDetail()
            : base("Res_MultiScopeOff", "", false, "I0120811")
        {
        }

        /// <summary>
        /// 詳細の有無を切り替える
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <param name="oProcess">アクティブなプロセス</param>
        public void Execute(FrameContAna oFrameContAna, BaseContAnaProcess oProcess)
        {
            // The flag lives on the ContAnaSystemCond singleton, so the change is seen by every
            // reader of OperationCond.
            ContAnaSystemCond.GetInstance.OperationCond.Detail = !ContAnaSystemCond.GetInstance.OperationCond.Detail;
            // With no subscribers the flag is still toggled; only the notification is skipped.
            if (this.ChangeDetailEvent != null)
            {
                this.ChangeDetailEvent(this, EventArgs.Empty);
            }
        }
    }
}
