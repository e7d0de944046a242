// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    /// <summary>
    /// A pop-up menu of links (a ContextMenuStrip underneath).
    /// </summary>
    public partial class C1ContextMenu : C1CommandMenu
    {
        #region Events
        /// <summary>The menu closed.</summary>
        public event EventHandler Closed;
        #endregion

        #region Methods
        /// <summary>
        /// Shows the menu at a point of a control.
        /// </summary>
        public void ShowContextMenu(Control oControl, Point oPoint)
        {
            ContextMenuStrip loStrip = new ContextMenuStrip();
            this.CommandLinks.Fill(loStrip.Items, true);
            loStrip.Closed += (o, e) =>
            {
                this.Closed?.Invoke(this, EventArgs.Empty);
                loStrip.BeginInvoke(new Action(() =>
                {
                    C1CommandLinks.Release(loStrip.Items);
                    loStrip.Dispose();
                }));
            };
            loStrip.Show(oControl, oPoint);
        }
        #endregion
    }
}
