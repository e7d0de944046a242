// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Events;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar;

namespace Brasanor.Selrazo.Tims.Document.Panel
{
    /// <summary>
    /// Control showing a frame on the screen: follows the size of its target frame
    /// </summary>
    public class FrameControl : UserControl
    {
        /// <summary>Raised when the comment of the cursor changes</summary>
        public event EventHandler<CommentEventArgs> ChangeCommentEvent;
        /// <summary>Raised when the cursor coordinate changes</summary>
        public event EventHandler<CursorPositionEventArgs> OnChangeCoordinateEvent;
        /// <summary>Raised when the number of calculation points changes</summary>
        public event EventHandler<CalcPointCountEventArgs> ChangeCalcPointCountEvent;

        /// <summary>Constructor without target</summary>
        public FrameControl()
        {
        }

        /// <summary>Constructor: shows a frame</summary>
        public FrameControl(Frame oTarget)
        {
            Target = oTarget;
            oTarget.FrameLocationSizeChanged += OnTargetSizeLocationChanged;
            Size = oTarget.InnerRectanglePixelZoom.Size;
            // The page shows a frame's control only while the frame is activated for editing.
            Visible = false;
        }

        /// <summary>Frame shown</summary>
        public Frame Target { get; }

        /// <summary>Follows the size of the target frame</summary>
        protected virtual void OnTargetSizeLocationChanged(object sender, FrameEventArgs e)
        {
            if (Target != null) Size = Target.InnerRectanglePixelZoom.Size;
        }

        /// <summary>Raises ChangeCommentEvent</summary>
        protected void OnChangeComment(CommentEventArgs e)
        {
            ChangeCommentEvent?.Invoke(this, e);
        }

        /// <summary>Raises OnChangeCoordinateEvent (null: no coordinate)</summary>
        protected void OnChangeCoordinate(CursorPositionEventArgs e)
        {
            OnChangeCoordinateEvent?.Invoke(this, e);
        }

        /// <summary>Raises ChangeCalcPointCountEvent (null: no count)</summary>
        protected void ChangeCalcPointCount(CalcPointCountEventArgs e)
        {
            ChangeCalcPointCountEvent?.Invoke(this, e);
        }
    }
}
