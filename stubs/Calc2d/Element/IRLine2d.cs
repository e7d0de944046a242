// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Read-only infinite line: base point and direction.</summary>
    public partial interface IRLine2d
    {
        /// <summary>Point on the line.</summary>
        IRPoint2d BasePoint { get; }
        /// <summary>Unit direction.</summary>
        IRVector2d Direction { get; }
        /// <summary>Angle of the direction.</summary>
        IRAngle2d Angle { get; }
    }
}
