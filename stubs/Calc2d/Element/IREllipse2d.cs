// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Read-only ellipse.</summary>
    public partial interface IREllipse2d
    {
        /// <summary>Centre.</summary>
        IRPoint2d CenterPoint { get; }
        /// <summary>Angle of the long axis.</summary>
        IRAngle2d Angle { get; }
        /// <summary>Long semi-axis.</summary>
        double Long { get; }
        /// <summary>Short semi-axis.</summary>
        double Short { get; }
        /// <summary>Eccentricity.</summary>
        double Eccentricity { get; }
    }
}
