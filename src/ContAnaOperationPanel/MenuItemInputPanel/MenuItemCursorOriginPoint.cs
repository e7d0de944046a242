/*
 * Menu command that starts cursor origin point input. Clicking it switches the frame into the
 * origin point operation state, then asks the manager to prepare for the next point input.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// カーソル原点設定
    /// </summary>
    public class MenuItemCursorOriginPoint : ContAnaMenuItemBase, IMenuItemFrame
    {
        /// <summary>
        /// カーソル原点設定
        /// </summary>
        public MenuItemCursorOriginPoint()
            : base("Res_CursorOriginPoint",
            "",
            false, "I0130000")
        {
        }

        #region IMenuItemFrame のメンバ

        /// <summary>
        /// <para>メニューイベントハンドラ</para>
        /// <para>Event handler for OnClick</para>
        /// </summary>
        public void Execute(FrameContAna oFrameContAna)
        {
            // The state switches first, so the following next-point request is issued with the
            // frame already in origin point mode.
            oFrameContAna.OperationStateChangeCursorOriginPoint();
            oFrameContAna.ContAnaManager.OnNextPointInput();
        }

        #endregion
    }
}
