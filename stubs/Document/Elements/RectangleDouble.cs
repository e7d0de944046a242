// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Drawing;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Rectangle on a page (mm)
    /// </summary>
    public class RectangleDouble
    {
        /// <summary>Constructor</summary>
        public RectangleDouble(PointF oLocation, SizeDouble oSize)
        {
            Location = oLocation;
            Size = oSize;
        }

        /// <summary>Location</summary>
        public PointF Location { get; set; }
        /// <summary>Size</summary>
        public SizeDouble Size { get; set; }
        /// <summary>Left</summary>
        public double X { get { return Location.X; } }
        /// <summary>Top</summary>
        public double Y { get { return Location.Y; } }
    }
}
