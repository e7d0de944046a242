/*
 * Menu item that flips the active controller's DisplayLayout flag on each Execute and then
 * notifies subscribers through ChangeDisplayLayoutEvent.
 */
using System;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// メニューアイテム-「表示」
    /// </summary>
    public class MenuItemDisplayLayout : ContAnaMenuItemBase, IMenuItemFrame
    {
        #region NoDisplayingManagerLifetime

        /// <summary>
        /// One logger per declaring type, obtained by reflection and shared by all instances.
        /// </summary>
        static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        /// <summary>
        /// レイアウト切換え完了イベント
        /// </summary>
        public event EventHandler<EventArgs> ChangeDisplayLayoutEvent;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemDisplayLayout()
            : base("Res_DisplayLayout", string.Empty, false, "I0120810")
        {
        }

        /// <summary>
        /// メニュー実行の設定
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        public void Execute(FrameContAna oFrameContAna)
        {
            moTimsLog.Debug("Execute");
            // A toggle, not a set: two Execute calls in a row return the layout to its starting
            // state.
            oFrameContAna.ActiveController.DisplayLayout = !oFrameContAna.ActiveController.DisplayLayout;
            if (ChangeDisplayLayoutEvent != null)
            {
                ChangeDisplayLayoutEvent(this, EventArgs.Empty);
                // The status bar comment is refreshed only when a handler is subscribed; with no
                // subscriber the flag still flips but no refresh happens.
                oFrameContAna.ActiveController.DisplayStatusBarComment();
            }
        }

        /// <summary>
        /// メニューを「元に戻す」ボタンで戻せるかのプロパティ
        /// </summary>
        public override bool IsDisplayLayoutCancel
        {
            get { return false; }
        }

    }
}
