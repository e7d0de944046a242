// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
using System.Drawing;
using Brasanor.Selrazo.Tims.DisposeTool;

namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// A rectangle with double coordinates; Top is the smaller Y and Bottom the larger, as in System.Drawing.
    /// </summary>
    public partial struct RectangleD
    {
        #region Constructors

        /// <summary>
        /// Makes a rectangle from its location and size.
        /// </summary>
        public RectangleD(double dX, double dY, double dWidth, double dHeight)
        {
            this.X = dX;
            this.Y = dY;
            this.Width = dWidth;
            this.Height = dHeight;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The rectangle with every value zero.
        /// </summary>
        public static RectangleD Empty
        {
            get { return new RectangleD(); }
        }

        /// <summary>X of the location.</summary>
        public double X;

        /// <summary>Y of the location.</summary>
        public double Y;

        /// <summary>Width.</summary>
        public double Width;

        /// <summary>Height.</summary>
        public double Height;

        /// <summary>Left edge (X).</summary>
        public double Left
        {
            get { return this.X; }
        }

        /// <summary>Top edge (Y).</summary>
        public double Top
        {
            get { return this.Y; }
        }

        /// <summary>Right edge (X + Width).</summary>
        public double Right
        {
            get { return this.X + this.Width; }
        }

        /// <summary>Bottom edge (Y + Height).</summary>
        public double Bottom
        {
            get { return this.Y + this.Height; }
        }

        /// <summary>The location (X, Y).</summary>
        public PointD Location
        {
            get { return new PointD(this.X, this.Y); }
        }

        /// <summary>The size (Width, Height).</summary>
        public SizeD Size
        {
            get { return new SizeD(this.Width, this.Height); }
        }

        /// <summary>
        /// True when the rectangle has no extent: a flat profile (no height, or no width) still has bounds.
        /// </summary>
        public bool IsEmpty
        {
            get { return this.Width <= 0.0 && this.Height <= 0.0; }
        }

        /// <summary>
        /// The rectangle as a float rectangle.
        /// </summary>
        public RectangleF ConvertToRectangleF
        {
            get { return new RectangleF((float)this.X, (float)this.Y, (float)this.Width, (float)this.Height); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// True when the point lies inside the rectangle or on its edges.
        /// </summary>
        public bool Contains(PointD oPoint)
        {
            return this.Left <= oPoint.X && oPoint.X <= this.Right && this.Top <= oPoint.Y && oPoint.Y <= this.Bottom;
        }

        #endregion
    }
}
