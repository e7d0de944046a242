// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
using System;
using System.Drawing;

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
