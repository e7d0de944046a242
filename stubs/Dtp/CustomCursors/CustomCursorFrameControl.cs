// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
using System.Drawing;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Events;
using Brasanor.Selrazo.Tims.Document.Panel;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;

namespace Brasanor.Selrazo.Tims.Dtp.CustomCursors
{
    /// <summary>
    /// The control showing a frame on the page, with a chosen cursor inside its cursor area.
    /// </summary>
    public partial class CustomCursorFrameControl : FrameControl
    {
        private E_CursorType meCursorType = E_CursorType.Arrow;

        /// <summary>
        /// A control showing a frame.
        /// </summary>
        public CustomCursorFrameControl(Frame oTarget)
            : base(oTarget)
        {
        }

        /// <summary>
        /// The area (client pixels) where the chosen cursor is shown: the whole client area.
        /// </summary>
        protected virtual Rectangle CursorBounds()
        {
            return this.ClientRectangle;
        }

        /// <summary>
        /// Chooses the cursor shown inside the cursor area.
        /// </summary>
        public void SetCursor(E_CursorType eCursorType)
        {
            this.meCursorType = eCursorType;
            ShowCursor(this, this.CursorBounds(), eCursorType, this.PointToClient(Control.MousePosition));
        }

        /// <summary>
        /// Follows the mouse with the cursor.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ShowCursor(this, this.CursorBounds(), this.meCursorType, e.Location);
        }

        /// <summary>
        /// Tells the status bar a new comment.
        /// </summary>
        public void ChangeComment(string sComment)
        {
            this.OnChangeComment(new CommentEventArgs(sComment));
        }

        /// <summary>
        /// Tells the status bar the cursor position (null: none).
        /// </summary>
        public void ChangeCoordinate(CursorPositionEventArgs oPosition)
        {
            this.OnChangeCoordinate(oPosition);
        }

        /// <summary>
        /// Gives the control the input focus.
        /// </summary>
        public void SetFocus()
        {
            this.Focus();
        }
    }
}
