// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.Calc.PeakValley
{
    /// <summary>One peak or valley of a profile between two crossings of its level.</summary>
    public partial class PeakValleyInfo
    {
        /// <summary>Section of kind ePeakValley from oFirst to oLast with extreme oPeak.</summary>
        public PeakValleyInfo(E_PeakValley ePeakValley, Point2d oFirst, Point2d oLast, Point2d oPeak)
        {
            PeakValley = ePeakValley;
            FirstCrossPoint = oFirst;
            LastCrossPoint = oLast;
            PeakPoint = oPeak;
        }

        /// <summary>Peak or Valley.</summary>
        public E_PeakValley PeakValley { get; private set; }
        /// <summary>Crossing of the level where the section begins.</summary>
        public Point2d FirstCrossPoint { get; private set; }
        /// <summary>Crossing of the level where the section ends.</summary>
        public Point2d LastCrossPoint { get; private set; }
        /// <summary>Highest point of a peak, lowest of a valley.</summary>
        public Point2d PeakPoint { get; private set; }
        /// <summary>X distance between the two crossings.</summary>
        public double Width { get { return Math.Abs(LastCrossPoint.X - FirstCrossPoint.X); } }
    }
}
