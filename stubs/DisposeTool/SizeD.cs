// Stand-in for the maker's DisposeTool library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.DisposeTool
{
    /// <summary>
    /// A size in double precision.
    /// </summary>
    public class SizeD
    {
        /// <summary>Size dWidth x dHeight.</summary>
        public SizeD(double dWidth, double dHeight)
        {
            Width = dWidth;
            Height = dHeight;
        }

        /// <summary>Width.</summary>
        public double Width { get; }

        /// <summary>Height.</summary>
        public double Height { get; }
    }
}
