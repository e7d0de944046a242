// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Ellipse: centre, long axis angle, semi-axes and eccentricity.</summary>
    public partial class Ellipse2d : IREllipse2d
    {
        /// <summary>Ellipse from its parts.</summary>
        public Ellipse2d(IRPoint2d oCenter, IRAngle2d oAngle, double dLong, double dShort, double dEccentricity)
        {
            CenterPoint = new Point2d(oCenter);
            Angle = new Angle2d(oAngle);
            Long = dLong;
            Short = dShort;
            Eccentricity = dEccentricity;
        }

        /// <summary>Centre.</summary>
        public IRPoint2d CenterPoint { get; private set; }
        /// <summary>Angle of the long axis.</summary>
        public IRAngle2d Angle { get; private set; }
        /// <summary>Long semi-axis.</summary>
        public double Long { get; private set; }
        /// <summary>Short semi-axis.</summary>
        public double Short { get; private set; }
        /// <summary>Eccentricity.</summary>
        public double Eccentricity { get; private set; }
    }
}
