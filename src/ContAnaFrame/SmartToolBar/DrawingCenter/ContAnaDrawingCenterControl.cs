/*
 * Runs the drawing-center tool for a FrameContAna. SetToolBar binds the frame's
 * DrawingCenterToolBar and listens for its mode changes. Each change updates the cursor and status
 * bar, and when the mode becomes active it cancels the mouse-zoom and hand modes. MouseDown turns
 * a click into a CommandContAnaChangeDisplay that recenters the view on the clicked point, keeping
 * the current view-area center for Undo. SetToolBar must run before MouseDown, because MouseDown
 * uses moTarget and moToolBar without null checks.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.DrawingCenter
{
    public class ContAnaDrawingCenterControl
    {
        private FrameContAna moTarget;
        private DrawingCenterToolBar moToolBar;

        /// <summary>
        /// Raised by the tool bar whenever its mode changes, whether the tool was switched on or
        /// off.
        /// </summary>
        private void OnDrawingCenterModeChanged(object sender, EventArgs e)
        {
            // マウスカーソル形状変更を行う。
            moTarget.ActiveController.ChangeMouseCursor();

            // ステータスバーへのコメント要求シグナルを発する。
            moTarget.ActiveController.DisplayStatusBarComment();            

            // 他のマウスモードを解除
            if (DrawingCenterOperation == true)
            {
                // Other mouse modes are canceled only when this mode turned active, so the hand
                // and zoom tools do not stay on alongside it.
                moTarget.MouseZoomCancelCheck(true);
                moTarget.HandCancelCheck(true);
            }
        }

        public bool DrawingCenterOperation
        {
            // True for any mode other than None. With no bound tool bar it is false.
            get { return DrawingCenterMode != E_DrawingCenterMode.None; }
        }

        internal E_DrawingCenterMode DrawingCenterMode
        {
            get
            {
                // Without a bound tool bar, reading returns None and writing is ignored.
                if (moToolBar != null)
                    return moToolBar.DrawingCenterMode;
                return E_DrawingCenterMode.None;
            }
            set
            {
                if (moToolBar != null)
                    moToolBar.DrawingCenterMode = value;
            }
        }

        public void SetToolBar(FrameContAna oTarget)
        {
            moTarget = oTarget;

            // Unsubscribing first stops a replaced tool bar from still calling this handler, and
            // stops a second subscription to the same bar.
            if (moToolBar != null)
                moToolBar.DrawingCenterModeChanged -= new EventHandler(OnDrawingCenterModeChanged);
            moToolBar = moTarget.FrameContAnaToolBar.DrawingCenterToolBar;
            moToolBar.DrawingCenterModeChanged += new EventHandler(OnDrawingCenterModeChanged);
        }

        /// <summary>
        /// コンスト
        /// </summary>
        public ContAnaDrawingCenterControl()
        {
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, UnmanagedCode = true)]
        public void MouseDown(object sender, MouseEventArgs e)
        {
            PointD oScrollPoint = new PointD(e.X, e.Y);

            // 画面座標を論理座標に変換
            oScrollPoint = moTarget.ActiveController.DrawManager.GPtoDP(oScrollPoint);

            // 描画範囲中心位置を求める(マウス座標)
            PointD oMouseCenter = new PointD(oScrollPoint.X, oScrollPoint.Y);

            // 描画範囲中心位置を求める(描画エリア座標)
            double dValueX;
            double dValueY;
            // Center is origin plus half the size. For example, X 100 with Width 400 gives 300.
            dValueX = moTarget.ActiveController.DrawManager.CurrentViewArea.X
                + moTarget.ActiveController.DrawManager.CurrentViewArea.Width / 2.0;
            dValueY = moTarget.ActiveController.DrawManager.CurrentViewArea.Y
                + moTarget.ActiveController.DrawManager.CurrentViewArea.Height / 2.0;
            PointD oCurrentPoint = new PointD(dValueX, dValueY);

            // Do/Undoコマンド生成
            CommandContAnaChangeDisplay oDoCommand = new CommandContAnaChangeDisplay(moTarget, oCurrentPoint, oMouseCenter);

            // The command is not executed here. It is handed to the tool bar's FrameContAnaToolBar
            // through SetFireCommandEvent.
            moToolBar.FrameContAnaToolBar.SetFireCommandEvent(oDoCommand);
        }

        /// <summary>
        /// 描画中心情報クリア
        /// </summary>
        public void ClearDrawingCenter()
        {
            // Does nothing until SetToolBar has bound a tool bar.
            if (moToolBar != null)
                moToolBar.ClearDrawingCenter();
        }

    }//end class ContAnaDrawingCenterControl

}//end namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.DrawingCenter
