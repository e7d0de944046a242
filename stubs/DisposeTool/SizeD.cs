// Stand-in for the maker's DisposeTool library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.DisposeTool
{
    /// <summary>
    /// A size with double width and height.
    /// </summary>
    public partial struct SizeD
    {
        /// <summary>
        /// Makes a size.
        /// </summary>
        public SizeD(double dWidth, double dHeight)
        {
            this.Width = dWidth;
            this.Height = dHeight;
        }

        /// <summary>Width.</summary>
        public double Width { get; set; }

        /// <summary>Height.</summary>
        public double Height { get; set; }
    }
}
