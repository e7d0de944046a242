// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// Holds a color; it is written to XML as its ARGB number.
    /// </summary>
    [Serializable]
    public class CheckColor
    {
        #region Constructor
        /// <summary>For XmlSerializer: black.</summary>
        public CheckColor()
            : this(Color.Black)
        {
        }

        /// <summary>Holds oColor.</summary>
        public CheckColor(Color oColor)
        {
            Color = oColor;
        }
        #endregion

        #region Property
        /// <summary>The color.</summary>
        [XmlIgnore]
        public Color Color { get; set; }

        /// <summary>The color as ARGB number.</summary>
        public int Argb
        {
            get { return Color.ToArgb(); }
            set { Color = Color.FromArgb(value); }
        }
        #endregion
    }
}
