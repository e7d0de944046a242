// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Circular arc from a start point counter-clockwise to an end point.</summary>
    public partial class Arc
    {
        /// <summary>Arc of dRadius about oCenter from oStart to oEnd.</summary>
        public Arc(IRPoint2d oStart, IRPoint2d oEnd, double dRadius, IRPoint2d oCenter)
        {
            StartPoint = new Point2d(oStart);
            EndPoint = new Point2d(oEnd);
            Radius = dRadius;
            Center = new Point2d(oCenter);
            StartOffsetPoint = StartPoint;
            EndOffsetPoint = EndPoint;
        }

        /// <summary>Start point.</summary>
        public Point2d StartPoint { get; private set; }
        /// <summary>End point.</summary>
        public Point2d EndPoint { get; private set; }
        /// <summary>Radius.</summary>
        public double Radius { get; private set; }
        /// <summary>Centre.</summary>
        public Point2d Center { get; private set; }
        /// <summary>Start as drawn (shifted by the drawing); the start point unless set.</summary>
        public Point2d StartOffsetPoint { get; set; }
        /// <summary>End as drawn (shifted by the drawing); the end point unless set.</summary>
        public Point2d EndOffsetPoint { get; set; }
        /// <summary>Direction from the centre to the start.</summary>
        public Angle2d StartAngle { get { return new Angle2d(new Vector2d(Center, StartPoint).Angle()); } }
        /// <summary>Direction from the centre to the end.</summary>
        public Angle2d EndAngle { get { return new Angle2d(new Vector2d(Center, EndPoint).Angle()); } }
    }
}
