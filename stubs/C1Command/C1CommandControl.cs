// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    /// <summary>
    /// A command that shows a control in the toolbar.
    /// </summary>
    public partial class C1CommandControl : C1Command
    {
        #region Properties
        private Control moControl;

        /// <summary>The control shown for the command.</summary>
        public Control Control { get { return this.moControl; } set { this.moControl = value; this.Remake(); } }
        /// <summary>Frame style.</summary>
        public HotFrameEnum HotFrame { get; set; }

        /// <summary>True when the command and its control can be used.</summary>
        public override bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                if (this.Control != null)
                {
                    this.Control.Enabled = value;
                }
            }
        }
        #endregion

        #region Items
        /// <summary>
        /// Hosts the control (an empty item when there is none).
        /// </summary>
        internal override ToolStripItem MakeItem(C1CommandLink oLink, bool tMenu)
        {
            if (this.Control == null)
            {
                return base.MakeItem(oLink, tMenu);
            }
            ToolStripControlHost loHost = new ControlHost(this.Control);
            // The host's finaliser would dispose the control, which later hosts share, on the finaliser thread.
            GC.SuppressFinalize(loHost);
            return this.Attach(loHost, oLink);
        }

        /// <summary>
        /// Hosts a control at its own size.
        /// </summary>
        private sealed class ControlHost : ToolStripControlHost
        {
            /// <summary>
            /// Hosts oControl; the toolbar follows the control's later size.
            /// </summary>
            public ControlHost(Control oControl) : base(oControl)
            {
                oControl.SizeChanged += (o, e) => (this.Owner?.Parent as C1ToolBar)?.FitSize();
            }

            /// <summary>
            /// The hosted control's size (a user control's preferred size is empty).
            /// </summary>
            public override Size GetPreferredSize(Size oProposedSize)
            {
                return this.Control.Size;
            }
        }
        #endregion
    }
}
