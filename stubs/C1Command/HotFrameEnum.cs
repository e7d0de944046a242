// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
namespace C1.Win.C1Command
{
    /// <summary>
    /// How a hosted control's frame is drawn.
    /// </summary>
    public enum HotFrameEnum
    {
    }
}
