// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Circle: centre and radius.</summary>
    public partial class Circle2d : IRCircle2d
    {
        /// <summary>Unit circle at the origin.</summary>
        public Circle2d() : this(new Point2d(), 1.0) { }
        /// <summary>Circle at oCenter with dRadius.</summary>
        public Circle2d(IRPoint2d oCenter, double dRadius) { RWCenterPoint = new Point2d(oCenter); Radius = dRadius; }

        /// <summary>Centre, writable.</summary>
        public Point2d RWCenterPoint { get; set; }
        /// <summary>Centre.</summary>
        public IRPoint2d CenterPoint { get { return RWCenterPoint; } }
        /// <summary>Radius.</summary>
        public double Radius { get; set; }
    }
}
