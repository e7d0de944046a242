// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.BallScrew
{
    /// <summary>Ball screw groove from two flank circles: the ball (sample circle) touching both and its contacts.</summary>
    public partial class BallScrewCircle : BallScrewProfile
    {
        /// <summary>Result from its parts; Difference is the offset from the left to the right flank centre.</summary>
        public BallScrewCircle(Circle2d oLeft, Circle2d oRight, Circle2d oSample, Point2d oLeftContact, Point2d oRightContact)
            : base(oSample, oLeftContact, oRightContact, new Difference2d(oLeft.CenterPoint, oRight.CenterPoint))
        {
            LeftCircle = oLeft;
            RightCircle = oRight;
        }

        /// <summary>Circle fitted to the left flank.</summary>
        public Circle2d LeftCircle { get; private set; }
        /// <summary>Circle fitted to the right flank.</summary>
        public Circle2d RightCircle { get; private set; }
    }
}
