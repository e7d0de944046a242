// Stand-in for ComponentOne's C1.Win.C1Command toolbar/menu library (not in this tree): only what ContAna calls.
namespace C1.Win.C1Command
{
    /// <summary>
    /// Which edges of a toolbar get a border.
    /// </summary>
    public partial class ToolBarBorder
    {
        /// <summary>Right edge drawn.</summary>
        public bool RightEdge { get; set; } = true;
    }
}
