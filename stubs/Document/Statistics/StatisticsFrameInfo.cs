// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Elements;

namespace Brasanor.Selrazo.Tims.Document.Statistics
{
    /// <summary>
    /// Frames of a statistics type, in placing order
    /// </summary>
    public class StatisticsFrameInfo
    {
        /// <summary>Frames</summary>
        public List<Frame> List { get; } = new List<Frame>();
    }
}
