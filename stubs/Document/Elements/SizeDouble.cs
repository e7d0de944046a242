// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Size in millimetres, each side kept within its range
    /// </summary>
    public class SizeDouble
    {
        #region ----- Variable -----
        /// <summary>Width</summary>
        private double mdWidth;
        /// <summary>Height</summary>
        private double mdHeight;
        #endregion

        /// <summary>Constructor: no limits</summary>
        public SizeDouble() : this(0, 0, double.MaxValue, 0, 0, double.MaxValue) { }

        /// <summary>Constructor: no limits</summary>
        public SizeDouble(double dWidth, double dHeight) : this(dWidth, 0, double.MaxValue, dHeight, 0, double.MaxValue) { }

        /// <summary>Constructor with the ranges</summary>
        public SizeDouble(double dWidth, double dMinWidth, double dMaxWidth, double dHeight, double dMinHeight, double dMaxHeight)
        {
            MinWidth = dMinWidth;
            MaxWidth = dMaxWidth;
            MinHeight = dMinHeight;
            MaxHeight = dMaxHeight;
            Width = dWidth;
            Height = dHeight;
        }

        #region ----- Property -----
        /// <summary>Least width</summary>
        public double MinWidth { get; }
        /// <summary>Largest width</summary>
        public double MaxWidth { get; }
        /// <summary>Least height</summary>
        public double MinHeight { get; }
        /// <summary>Largest height</summary>
        public double MaxHeight { get; }
        /// <summary>Width (held within its range)</summary>
        public double Width
        {
            get { return mdWidth; }
            set { mdWidth = Math.Min(MaxWidth, Math.Max(MinWidth, value)); }
        }
        /// <summary>Height (held within its range)</summary>
        public double Height
        {
            get { return mdHeight; }
            set { mdHeight = Math.Min(MaxHeight, Math.Max(MinHeight, value)); }
        }
        #endregion

        /// <summary>Copy</summary>
        public SizeDouble Clone()
        {
            return new SizeDouble(mdWidth, MinWidth, MaxWidth, mdHeight, MinHeight, MaxHeight);
        }
    }
}
