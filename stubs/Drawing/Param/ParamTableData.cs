// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
using System.Drawing;

namespace Brasanor.Selrazo.Tims.Drawing.Param
{
    /// <summary>
    /// The cells of a parameter table (rows by columns of text) with the font and colour they are drawn in.
    /// </summary>
    public partial class ParamTableData
    {
        /// <summary>
        /// An empty table of the given size.
        /// </summary>
        public ParamTableData(int iRowCount, int iColumnCount, Font oFont, Color oColor)
        {
            this.Value = new string[iRowCount, iColumnCount];
            this.Font = oFont;
            this.Color = oColor;
        }

        /// <summary>The cell texts, [row, column].</summary>
        public string[,] Value { get; private set; }

        /// <summary>The font of the cells.</summary>
        public Font Font { get; private set; }

        /// <summary>The colour of the cells.</summary>
        public Color Color { get; private set; }
    }
}
