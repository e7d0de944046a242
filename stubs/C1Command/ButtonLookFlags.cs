// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
namespace C1.Win.C1Command
{
    /// <summary>
    /// What a link's button shows.
    /// </summary>
    public enum ButtonLookFlags
    {
        Default = 0,
        Text = 1
    }
}
