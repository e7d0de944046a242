// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Font setting: name, size within its range, style
    /// </summary>
    public class FontSettings
    {
        #region ----- Variable -----
        /// <summary>Size (pt) within its range</summary>
        private readonly CheckDouble moCheckSize = new CheckDouble(9, 1, 72, 1, UnitManager.E_ValueType.Number);
        #endregion

        /// <summary>Constructor: default font</summary>
        public FontSettings() : this(SystemFonts.DefaultFont) { }

        /// <summary>Constructor</summary>
        public FontSettings(Font oFont)
        {
            ConvertFont = oFont;
        }

        #region ----- Property -----
        /// <summary>Font name</summary>
        public string Name { get; set; }
        /// <summary>Font style</summary>
        public FontStyle Style { get; set; }
        /// <summary>Size (pt)</summary>
        public double Size
        {
            get { return moCheckSize.Data; }
            set { moCheckSize.Data = value; }
        }
        /// <summary>Size with its range</summary>
        public CheckDouble CheckSize { get { return moCheckSize; } }

        /// <summary>Font of the setting (a font set is taken over; its size is held within the range); saved through name, size and style</summary>
        [XmlIgnore]
        public Font ConvertFont
        {
            get { return new Font(Name, (float)Size, Style, GraphicsUnit.Point); }
            set
            {
                Name = value.Name;
                Style = value.Style;
                Size = System.Math.Min(moCheckSize.Max, System.Math.Max(moCheckSize.Min, value.SizeInPoints));
            }
        }
        #endregion

        /// <summary>Copies another setting</summary>
        public void Copy(FontSettings oSource)
        {
            Name = oSource.Name;
            Style = oSource.Style;
            Size = oSource.Size;
        }
    }
}
