// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
using System.Drawing;
using System.Windows.Forms;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;

namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// A panel that shows a chosen cursor while the mouse is inside its cursor area, and the default cursor elsewhere.
    /// </summary>
    public partial class CustomCursorPanel : UserControl
    {
        private E_CursorType meCursorType = E_CursorType.Arrow;

        /// <summary>
        /// The picture shown under the cursor while idle; none here.
        /// </summary>
        protected virtual Image IdleImage
        {
            get { return null; }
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
            this.UpdateCursor(this.PointToClient(Control.MousePosition));
        }

        /// <summary>
        /// Follows the mouse with the cursor.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            this.UpdateCursor(e.Location);
        }

        private void UpdateCursor(Point oPoint)
        {
            CustomCursors.ShowCursor(this, this.CursorBounds(), this.meCursorType, oPoint);
        }
    }
}
