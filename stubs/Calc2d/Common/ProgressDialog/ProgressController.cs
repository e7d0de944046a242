// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Calc2d.Common.ProgressDialog
{
    /// <summary>Reports progress of a calculation and carries the user's stop request.</summary>
    public class ProgressController
    {
        private int mnLast = -1;

        /// <summary>Raised when the progress moves on.</summary>
        public event EventHandler<ProgressDialogEventArgs> OnProgressPerform;
        /// <summary>Set to ask the running calculation to stop.</summary>
        public bool IsStop { get; set; }

        /// <summary>Starts a run: clears the stop request.</summary>
        public void Start() { IsStop = false; mnLast = -1; }

        /// <summary>Reports nDone of nTotal steps when the percentage changes.</summary>
        public void Perform(int nDone, int nTotal)
        {
            int n = nTotal <= 0 ? 100 : (int)(100L * nDone / nTotal);
            if (n == mnLast) return;
            mnLast = n;
            var o = OnProgressPerform;
            if (o != null) o(this, new ProgressDialogEventArgs(n));
        }
    }
}
