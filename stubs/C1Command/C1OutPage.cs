// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
using System;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    /// <summary>
    /// A page of an outlook bar; its Text is the page's title.
    /// </summary>
    public partial class C1OutPage : Panel
    {
        /// <summary>
        /// Repaints the bar's titles when the title changes.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Parent?.Invalidate();
        }
    }
}
