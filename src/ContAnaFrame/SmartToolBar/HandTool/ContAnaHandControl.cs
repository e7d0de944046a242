/*
 * Runs the hand tool for a FrameContAna in the same pattern as the drawing-center tool. SetToolBar
 * binds the frame's HandToolBar and subscribes to both its mode changes and the frame control's
 * visibility changes. The hand buttons are shown only while that control is visible. A mode change
 * updates the cursor and status bar, and when hand mode is active it cancels the mouse-zoom and
 * drawing-center modes. CursorType maps the current hand mode to the cursor to show.
 */
using System;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool
{
    public class ContAnaHandControl
    {
        private FrameContAna moTarget;
        private HandToolBar moToolBar;

        private void OnHandModeChanged(object sender, EventArgs e)
        {
            //マウスカーソル形状変更を行う。
            moTarget.ActiveController.ChangeMouseCursor();

            // ステータスバーへのコメント要求シグナルを発する。
            moTarget.ActiveController.DisplayStatusBarComment();

            // 他のマウスモードを解除
            if (HandOperation == true)
            {
                // Only on activation are the other mouse modes canceled, so they do not stay on
                // together with the hand.
                moTarget.MouseZoomCancelCheck(true);
                moTarget.DrawingCenterCancelCheck(true);
            }
        }

        private void OnFrameConntrolVisibleChanged(object sender, EventArgs e)
        {
            // Keeps the hand buttons' visibility in step with the frame control after binding.
            moToolBar.ShowHandButtons = moTarget.FrameControl().Visible;
        }


        #region Property, Variable 

        public bool HandOperation
        {
            // False when no tool bar is bound, because HandMode then reports None.
            get { return HandMode != E_HandMode.None; }
        }

        internal E_HandMode HandMode
        {
            get
            {
                if (moToolBar != null)
                    return moToolBar.HandMode;
                return E_HandMode.None;
            }
            set
            {
                if (moToolBar != null)
                    moToolBar.HandMode = value;
            }
        }

        #endregion //end Property, Variable 

        public ContAnaHandControl()
        {
        }

        public void InitData()
        {
            // Needs SetToolBar first, since both fields are used without checks.
            moToolBar.ShowHandButtons = moTarget.FrameControl().Visible;
        }

        public void SetToolBar(FrameContAna oTarget)
        {
            moTarget = oTarget;

            // Removing before adding keeps repeated calls with the same frame from registering the
            // handler twice.
            moTarget.FrameControl().VisibleChanged -= new EventHandler(OnFrameConntrolVisibleChanged);
            moTarget.FrameControl().VisibleChanged += new EventHandler(OnFrameConntrolVisibleChanged);

            if (moToolBar != null)
                moToolBar.HandModeChanged -= new EventHandler(OnHandModeChanged);

            moToolBar = moTarget.FrameContAnaToolBar.HandToolBar;
            moToolBar.HandModeChanged += new EventHandler(OnHandModeChanged);
            // Synced now, because VisibleChanged only reports later changes.
            moToolBar.ShowHandButtons = moTarget.FrameControl().Visible;
        }

        /// <summary>
        /// ﾊﾝﾄﾞ情報クリア
        /// </summary>
        public void ClearHand()
        {
            if (moToolBar != null)
                moToolBar.ClearHand();
        }

        public E_CursorType CursorType
        {
            get
            {
                // Grip and Hand get their own cursors. Every other mode, including None when no
                // tool bar is bound, falls to DEFAULT.
                switch (HandMode)
                {
                    case E_HandMode.Grip:
                        return E_CursorType.GRIP;

                    case E_HandMode.Hand:
                        return E_CursorType.HAND;

                    default:
                        return E_CursorType.DEFAULT;

                }
            }
        }
    }//end class ContAnaHandControl

}//end namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool
