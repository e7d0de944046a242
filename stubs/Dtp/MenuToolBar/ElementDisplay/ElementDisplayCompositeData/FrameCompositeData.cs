// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.Dtp.MenuToolBar.ElementDisplay.ElementDisplayCompositeData
{
    /// <summary>
    /// A display frame of composite data; it redraws when the data's process list changes.
    /// </summary>
    public partial class FrameCompositeData : Frame
    {
        /// <summary>
        /// Handler for a change of the process list of the shown data: redraws the frame.
        /// </summary>
        public void OnChangeProcessList(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}
