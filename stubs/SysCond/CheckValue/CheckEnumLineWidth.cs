// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Drawing;

namespace Brasanor.Selrazo.Tims.SysCond.CheckValue
{
    /// <summary>
    /// Holds a line width between a thinnest and a thickest PenWidth.
    /// </summary>
    [Serializable]
    public class CheckEnumLineWidth
    {
        #region Field
        private PenWidth meData;
        private PenWidth meMin = PenWidth.U05;
        private PenWidth meMax = PenWidth.U50;
        #endregion

        #region Constructor
        /// <summary>For XmlSerializer: every width.</summary>
        public CheckEnumLineWidth()
        {
            meData = meMin;
        }

        /// <summary>Allows the widths from eMin to eMax; the value starts at eMin.</summary>
        public CheckEnumLineWidth(PenWidth eMin, PenWidth eMax)
        {
            if (eMax < eMin)
            {
                throw new CheckValueAbnormalException("CheckEnumLineWidth constructor(max < min).");
            }
            meMin = eMin;
            meMax = eMax;
            meData = eMin;
        }
        #endregion

        #region Property
        /// <summary>The width; one outside the range or undefined throws CheckValueException.</summary>
        public PenWidth Data
        {
            get { return meData; }
            set
            {
                if (!Enum.IsDefined(typeof(PenWidth), value) || value < meMin || value > meMax)
                {
                    throw new CheckValueException("CheckEnumLineWidth.Data(data is out of range).");
                }
                meData = value;
            }
        }
        #endregion

        #region Method
        /// <summary>Pen width in pixels, scaled to the resolution of oGraphics (96 dpi when none).</summary>
        public static float PenWidthPixel(PenWidth eWidth, Graphics oGraphics = null)
        {
            return (int)eWidth / 10f * (oGraphics == null ? 1f : oGraphics.DpiX / 96f);
        }
        #endregion
    }
}
