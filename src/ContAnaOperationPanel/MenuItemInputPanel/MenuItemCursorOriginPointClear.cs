/*
 * Menu command that clears the cursor origin point and returns the frame to normal operation. It
 * then refreshes each display that shows values relative to that origin: the status bar and
 * coordinate point delta readouts, the grid layer and the frame.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// カーソル原点クリア
    /// </summary>
    public class MenuItemCursorOriginPointClear : ContAnaMenuItemBase, IMenuItemFrame
    {
        /// <summary>
        /// カーソル原点クリア処理
        /// </summary>
        public MenuItemCursorOriginPointClear()
            : base("Res_CursorOriginPointClear",
            "",
            false, "I0130001")
        {
        }

        #region IMenuItemFrame のメンバ

        /// <summary>
        /// <para>メニューイベントハンドラ</para>
        /// <para>Event handler for OnClick</para>
        /// </summary>
        public void Execute(FrameContAna oFrameContAna)
        {
            // The origin is cleared before the displays are refreshed, so the delta readouts and
            // grid below are rebuilt without it.
            oFrameContAna.ContAnaManager.CursorOriginPointManager.Clear();

            oFrameContAna.OperationStateChangeNormal();
            oFrameContAna.ChangeStatusBarDeltaDisplay();
            oFrameContAna.ChangeCoordPointDeltaDisplay();
            oFrameContAna.ContAnaManager.OnNextPointInput();
            // Only the grid layer is flagged for redraw before the frame is displayed.
            oFrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.GridLayer);
            oFrameContAna.FrameContAnaDisplayFrame();
        }

        #endregion
    }
}
