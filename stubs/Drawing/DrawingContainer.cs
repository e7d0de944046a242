// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna names (aliases in CalcDistanceCenter).
namespace Brasanor.Selrazo.Tims.Drawing.DrawingContainer
{
    /// <summary>
    /// Base of drawing containers; ContAna names it in an alias only.
    /// </summary>
    public abstract class DrawingContainerBase
    {
    }

    /// <summary>
    /// Graphics helpers; ContAna names it in an alias only.
    /// </summary>
    public static class GraphicsTools
    {
        /// <summary>
        /// Fore colours; ContAna names it in an alias only.
        /// </summary>
        public static class ForeColor
        {
        }
    }
}
