/*
 * Holds one display block's settings: resource key, show flag, font, text color and a use-display
 * flag. Each value is kept in a readonly holder object (CheckBool, TextStyle, CheckColor), and
 * several properties wrap the same holder. IsStyleDisp and CheckDisp share one flag, StyleColor
 * and StyleColorArgb share one color, and FontSet and TextFont share one text style. XML output
 * uses only the properties marked with XmlElement, so the color is written as an ARGB integer.
 * Copy overwrites values inside the existing holders.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.CondDraw
{
    /// <summary>
    /// パラメーター情報表示設定
    /// </summary>
    [Serializable]
    public class ParamStyleData
    {
        /// <summary>
        /// ResKey
        /// </summary>
        [XmlElement(ElementName = "ResKey")]
        public string ResKey
        {
            get { return msReskey; }
            set { msReskey = value; }
        }
        [NonSerialized] private string msReskey = "";

        /// <summary>
        /// Disp有/無
        /// </summary>
        public CheckBool CheckDisp
        {
            get { return moCheckDisp; }
        }
        [NonSerialized] private readonly CheckBool moCheckDisp = new CheckBool(true);
        
        /// <summary>
        /// STT情報表示フラグ
        /// </summary>
        [XmlElement(ElementName = "IsStyleDisp")]
        public bool IsStyleDisp
        {
            // Reads and writes the same CheckBool that CheckDisp exposes, so a change through
            // either is seen by both.
            get { return moCheckDisp.Data; }
            set { moCheckDisp.Data = value; }
        }

        /// <summary>
        /// フォント設定
        /// </summary>
        [XmlElement(ElementName = "FontSet")]
        public TextStyle FontSet
        {
            get { return moFontSet; }
            // The holder is readonly, so the setter copies the given style into it instead of
            // swapping the reference. The FontSet object a caller holds stays valid.
            set { moFontSet.Copy(value); }
        }
        [NonSerialized] private readonly TextStyle moFontSet = new TextStyle();
        /// <summary>
        /// 表示用文字フォント設定(FontSet用ラップ)
        /// </summary>
        [XmlIgnore]
        public Font TextFont
        {
            get { return moFontSet.TextFont; }
            // Setting a Font wraps it in new FontSettings on the shared TextStyle, so the FontSet
            // property reflects it too.
            set { moFontSet.FontSettings = new FontSettings(value); }
        }
        
        /// <summary>
        /// 文字色
        /// </summary>
        [XmlIgnore]
        public CheckColor CheckStyleColor
        {
            get { return moCheckStyleColor; }
        }
        [NonSerialized] private readonly CheckColor moCheckStyleColor = new CheckColor(Color.Black);

        [XmlIgnore]
        public Color StyleColor
        {
            get { return moCheckStyleColor.Color; }
            set { moCheckStyleColor.Color = value; }
        }
        /// <summary>
        /// 文字色
        /// </summary>
        [XmlElement(ElementName = "StyleColorArgb")]
        public int StyleColorArgb
        {
            get { return moCheckStyleColor.Argb; }
            set { moCheckStyleColor.Argb = value; }
        }

        /// <summary>
        /// IsUseStyleDisp
        /// </summary>
        [XmlElement(ElementName = "IsUseStyleDisp")]
        public bool IsUseStyleDisp
        {
            get { return moCheckUseDisp.Data; }
            set { moCheckUseDisp.Data = value; }
        }
        /// <summary>
        /// IsUseStyleDisp
        /// </summary>
        public CheckBool CheckUseStyleDisp
        {
            get { return moCheckUseDisp; }
        }
        [NonSerialized] private readonly CheckBool moCheckUseDisp = new CheckBool(true);
        
        /// <summary>
        /// Leaves the field defaults: empty ResKey, shown, black text, use-display true.
        /// XmlSerializer needs a parameterless constructor to rebuild instances.
        /// </summary>
        public ParamStyleData () {}

        public ParamStyleData (bool bIsDisp, Font oFont, Color oColor, string sResKey)
        {
            moCheckDisp.Data = bIsDisp;
            moFontSet.FontSettings = new FontSettings(oFont);
            moCheckStyleColor.Color =  oColor;
            msReskey = sResKey;
            // The four-argument form always sets use-display to true; the five-argument form below
            // takes it as a parameter.
            moCheckUseDisp.Data = true;
        }

        public ParamStyleData(bool bIsDisp, Font oFont, Color oColor, string sResKey, bool tUseStyleDisp)
        {
            moCheckDisp.Data = bIsDisp;
            moFontSet.FontSettings = new FontSettings(oFont);
            moCheckStyleColor.Color = oColor;
            msReskey = sResKey;
            moCheckUseDisp.Data = tUseStyleDisp;
        }

        /// <summary>
        /// Every holder field is readonly, so Copy changes values in place. The holder objects this
        /// instance exposes keep their identity after a copy.
        /// </summary>
        internal void Copy (ParamStyleData oData)
        {
            msReskey = oData.ResKey;

            moCheckDisp.Data = oData.CheckDisp.Data;
            moCheckStyleColor.Color = oData.CheckStyleColor.Color;
            moFontSet.Copy(oData.FontSet);
            IsUseStyleDisp = oData.IsUseStyleDisp;
        }
    }
}
