// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.Document.Events
{
    /// <summary>
    /// Number of calculation points changed
    /// </summary>
    public class CalcPointCountEventArgs : EventArgs
    {
        /// <summary>Constructor</summary>
        public CalcPointCountEventArgs(int nPointCount)
        {
            PointCount = nPointCount;
        }

        /// <summary>Number of points</summary>
        public int PointCount { get; }
        /// <summary>Number of points as text</summary>
        public string PointString { get { return PointCount.ToString(); } }
    }
}
