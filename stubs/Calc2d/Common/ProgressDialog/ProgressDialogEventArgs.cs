// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Calc2d.Common.ProgressDialog
{
    /// <summary>Progress of a long calculation, 0..100.</summary>
    public partial class ProgressDialogEventArgs : EventArgs
    {
        /// <summary>Progress nValue (0..100).</summary>
        public ProgressDialogEventArgs(int nValue) { ProgressValue = nValue; }

        /// <summary>Progress (0..100).</summary>
        public int ProgressValue { get; private set; }
    }
}
