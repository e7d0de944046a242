// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar
{
    /// <summary>
    /// The cursor position: x and z of a point on a line collation drawing.
    /// </summary>
    public partial class CursorPositionLineDrawEventArgs : CursorPositionEventArgs
    {
        /// <summary>
        /// Makes a position without a point.
        /// </summary>
        public CursorPositionLineDrawEventArgs()
        {
        }

        /// <summary>
        /// Makes the position from its values.
        /// </summary>
        public CursorPositionLineDrawEventArgs(double dX, double dZ)
            : base(new[] { dX, dZ }, null)
        {
        }
    }
}
