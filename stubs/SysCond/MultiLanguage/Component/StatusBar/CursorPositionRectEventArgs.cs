// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar
{
    /// <summary>
    /// The cursor position: x, z, angle and radius of a point on a rectangular frame.
    /// </summary>
    public partial class CursorPositionRectEventArgs : CursorPositionEventArgs
    {
        /// <summary>
        /// Makes a position without a point.
        /// </summary>
        public CursorPositionRectEventArgs()
        {
        }

        /// <summary>
        /// Makes the position from its values.
        /// </summary>
        public CursorPositionRectEventArgs(double dX, double dZ, double dA, double dR)
            : base(new[] { dX, dZ, dA, dR }, null)
        {
        }
    }
}
