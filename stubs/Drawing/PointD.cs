// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
using System;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// A point with double coordinates, in data or in graphics (pixel) space.
    /// </summary>
    public partial struct PointD
    {
        #region Constructors

        /// <summary>
        /// Makes a point from two coordinates.
        /// </summary>
        public PointD(double dX, double dY)
        {
            this.X = dX;
            this.Y = dY;
        }

        /// <summary>
        /// Makes a point from an integer pixel point.
        /// </summary>
        public PointD(Point oPoint)
            : this(oPoint.X, oPoint.Y)
        {
        }

        /// <summary>
        /// Makes a point from a 2D data point (X, Z as X, Y).
        /// </summary>
        public PointD(IRPoint2d oPoint)
            : this(oPoint.X, oPoint.Z)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// X coordinate.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Y coordinate.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// The point as a 2D data point (X, Y as X, Z).
        /// </summary>
        public IRPoint2d ConvertToIRPoint2d
        {
            get { return new Point2d(this.X, this.Y); }
        }

        /// <summary>
        /// The point rounded to integer pixels.
        /// </summary>
        public Point ConvertToPoint
        {
            get { return new Point((int)Math.Round(this.X), (int)Math.Round(this.Y)); }
        }

        /// <summary>
        /// The point as a float point.
        /// </summary>
        public PointF ConvertToPointF
        {
            get { return new PointF((float)this.X, (float)this.Y); }
        }

        #endregion
    }
}
