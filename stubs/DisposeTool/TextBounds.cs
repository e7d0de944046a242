// Stand-in for the maker's DisposeTool library (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.DisposeTool
{
    /// <summary>
    /// The four corners of a drawn text, in graphics coordinates.
    /// </summary>
    public partial class TextBounds
    {
        /// <summary>Left top corner.</summary>
        public PointD LeftTop { get; set; }

        /// <summary>Right top corner.</summary>
        public PointD RightTop { get; set; }

        /// <summary>Left bottom corner.</summary>
        public PointD LeftBottom { get; set; }

        /// <summary>Right bottom corner.</summary>
        public PointD RightBottom { get; set; }
    }
}
