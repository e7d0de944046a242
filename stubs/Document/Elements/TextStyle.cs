// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Style of a text: colour and font
    /// </summary>
    public class TextStyle
    {
        #region ----- Variable -----
        /// <summary>Colour</summary>
        private readonly CheckColor moCheckColor = new CheckColor(Color.Black);
        /// <summary>Font</summary>
        private FontSettings moFontSettings = new FontSettings();
        #endregion

        #region ----- Property -----
        /// <summary>Colour holder</summary>
        public CheckColor CheckColor { get { return moCheckColor; } }
        /// <summary>Colour (saved through Argb)</summary>
        [XmlIgnore]
        public Color Color
        {
            get { return moCheckColor.Color; }
            set { moCheckColor.Color = value; }
        }
        /// <summary>Colour as ARGB number, for XmlSerializer</summary>
        public int Argb
        {
            get { return moCheckColor.Argb; }
            set { moCheckColor.Argb = value; }
        }
        /// <summary>Font setting</summary>
        public FontSettings FontSettings
        {
            get { return moFontSettings; }
            set { moFontSettings = value ?? new FontSettings(); }
        }
        /// <summary>Font of the text</summary>
        public Font TextFont { get { return moFontSettings.ConvertFont; } }
        #endregion

        #region ----- Method -----
        /// <summary>Replaces a missing font setting with the default</summary>
        public void CheckData()
        {
            if (moFontSettings == null) moFontSettings = new FontSettings();
        }

        /// <summary>Copies another style</summary>
        public void Copy(TextStyle oSource)
        {
            Color = oSource.Color;
            moFontSettings.Copy(oSource.moFontSettings);
        }

        /// <summary>Copy</summary>
        public TextStyle Clone()
        {
            TextStyle oClone = new TextStyle();
            oClone.Copy(this);
            return oClone;
        }
        #endregion
    }
}
