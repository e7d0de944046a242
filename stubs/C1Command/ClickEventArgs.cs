// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
namespace C1.Win.C1Command
{
    /// <summary>
    /// Data of a command's Click.
    /// </summary>
    public partial class ClickEventArgs : System.EventArgs
    {
        /// <summary>
        /// Makes the data of a click from its source and the link it came through.
        /// </summary>
        public ClickEventArgs(ClickSourceEnum eSource, C1CommandLink oCallerLink, object oCaller)
        {
        }
    }
}
