/*
 * Menu item that switches the shared cursor reference-line setting between Standard and Limitles,
 * then raises ChangeStandardLimitlessEvent. The frame argument is not read.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// メニューアイテム　カーソル基準線の標準／無限切替
    /// </summary>
    public class MenuItemStandardLimitless : ContAnaMenuItemBase, IMenuItemFrame
    {
        /// <summary>
        /// 標準／無限切替完了イベント
        /// </summary>
        public event EventHandler<EventArgs> ChangeStandardLimitlessEvent;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemStandardLimitless()
            : base("Res_StandardLimitless", "", false, "I0120813")
        {
        }

        /// <summary>
        /// カーソル基準線の標準と無限を切り替える
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        public void Execute(FrameContAna oFrameContAna)
        {
            // The setting lives on the OperationCond singleton. Standard becomes Limitles, and any
            // value other than Standard becomes Standard.
            OperationSettingCond oCond = ContAnaSystemCond.GetInstance.OperationCond;
            oCond.CursorStandardLimitless = (oCond.CursorStandardLimitless == E_CursorStandardLimitless.Standard) ?
                E_CursorStandardLimitless.Limitles : E_CursorStandardLimitless.Standard;
            // The event is raised only after the new value is stored, so subscribers read the
            // updated setting.
            if (this.ChangeStandardLimitlessEvent != null)
            {
                this.ChangeStandardLimitlessEvent(this, EventArgs.Empty);
            }
        }
    }
}
