// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
namespace C1.Win.C1Command
{
    /// <summary>
    /// Handles a command's Click.
    /// </summary>
    public delegate void ClickEventHandler(object sender, ClickEventArgs e);
}
