// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Calc2d.BallScrew
{
    /// <summary>Ball (sample circle) resting in a groove profile, with its left and right contacts.</summary>
    public partial class BallScrewProfile
    {
        /// <summary>Result from its parts; Difference defaults to the offset from the left to the right contact.</summary>
        public BallScrewProfile(Circle2d oSample, Point2d oLeftContact, Point2d oRightContact, Difference2d oDifference = null)
        {
            SampleCircle = oSample;
            LeftContactPoint = oLeftContact;
            RightContactPoint = oRightContact;
            Difference = oDifference ?? new Difference2d(oLeftContact, oRightContact);
        }

        /// <summary>The ball.</summary>
        public Circle2d SampleCircle { get; private set; }
        /// <summary>Contact on the left flank.</summary>
        public Point2d LeftContactPoint { get; private set; }
        /// <summary>Contact on the right flank.</summary>
        public Point2d RightContactPoint { get; private set; }
        /// <summary>Offset between the two sides.</summary>
        public Difference2d Difference { get; private set; }
        /// <summary>Angle of the left contact from the ball centre, measured from the -Z direction.</summary>
        public Angle2d LeftContactAngle { get { return ContactAngle(LeftContactPoint); } }
        /// <summary>Angle of the right contact from the ball centre, measured from the -Z direction.</summary>
        public Angle2d RightContactAngle { get { return ContactAngle(RightContactPoint); } }

        private Angle2d ContactAngle(IRPoint2d oContact)
        {
            return new Angle2d(Math.Atan2(Math.Abs(oContact.X - SampleCircle.CenterPoint.X), SampleCircle.CenterPoint.Z - oContact.Z));
        }
    }
}
