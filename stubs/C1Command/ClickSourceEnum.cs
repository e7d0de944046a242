// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
namespace C1.Win.C1Command
{
    /// <summary>
    /// Where a command's click came from.
    /// </summary>
    public enum ClickSourceEnum
    {
        Mouse,
        Code
    }
}
