// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar
{
    /// <summary>
    /// The cursor position: a point on a rectangular frame and its offset from the cursor origin.
    /// </summary>
    public partial class CursorPositionRectDeltaEventArgs : CursorPositionEventArgs
    {
        /// <summary>
        /// Makes a position without a point.
        /// </summary>
        public CursorPositionRectDeltaEventArgs()
        {
        }

        /// <summary>
        /// Makes the position from its values.
        /// </summary>
        public CursorPositionRectDeltaEventArgs(double dX, double dZ, double dA, double dR, double dDeltaX, double dDeltaZ, double dDeltaA, double dDeltaR)
            : base(new[] { dX, dZ, dA, dR }, new[] { dDeltaX, dDeltaZ, dDeltaA, dDeltaR })
        {
        }
    }
}
