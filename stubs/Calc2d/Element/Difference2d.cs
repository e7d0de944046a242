// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Element
{
    /// <summary>Difference from a start point to an end point.</summary>
    public partial class Difference2d : IRDifference2d
    {
        /// <summary>Zero difference at the origin.</summary>
        public Difference2d() : this(new Point2d(), new Point2d()) { }
        /// <summary>Difference from oStart to oEnd.</summary>
        public Difference2d(IRPoint2d oStart, IRPoint2d oEnd) { SetPoints(oStart, oEnd); }

        /// <summary>Start point.</summary>
        public IRPoint2d StartPoint { get; private set; }
        /// <summary>End point.</summary>
        public IRPoint2d EndPoint { get; private set; }
        /// <summary>X difference (end - start).</summary>
        public double X { get { return EndPoint.X - StartPoint.X; } }
        /// <summary>Z difference (end - start).</summary>
        public double Z { get { return EndPoint.Z - StartPoint.Z; } }
        /// <summary>Distance between the points.</summary>
        public double Distance { get { return StartPoint.Distance(EndPoint); } }

        /// <summary>Sets both points (copies).</summary>
        public void SetPoints(IRPoint2d oStart, IRPoint2d oEnd) { StartPoint = new Point2d(oStart); EndPoint = new Point2d(oEnd); }
    }
}
