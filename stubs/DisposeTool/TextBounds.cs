// Stand-in for the maker's DisposeTool library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.DisposeTool
{
    /// <summary>
    /// The four corners of a drawn text.
    /// </summary>
    public class TextBounds
    {
        /// <summary>Top left corner.</summary>
        public PointD LeftTop { get; set; }

        /// <summary>Top right corner.</summary>
        public PointD RightTop { get; set; }

        /// <summary>Bottom left corner.</summary>
        public PointD LeftBottom { get; set; }

        /// <summary>Bottom right corner.</summary>
        public PointD RightBottom { get; set; }
    }
}
