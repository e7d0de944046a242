/*
 * Holds the drawing conditions of a collation-result frame: the fill flag, background colour, font
 * style, column selection, result records and reference style. The fill flag and colour live in
 * CheckBool and CheckColor objects, and XML sees them as a plain bool and an ARGB int.
 * FontStyleDataConv converts the font style to and from ParamStyleData. Copy replaces this
 * object's state with copies of another CondDrawCollationResult passed through the
 * IContFrameCondDraw interface.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.CondDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.FontStyleSetting;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult
{
    /// <summary>
    /// 描画条件クラス
    /// </summary>
    public class CondDrawCollationResult : IContFrameCondDraw
    {
        /// <summary>
        /// Created with true in the constructor. Filled reads and writes its Data value.
        /// </summary>
        [NonSerialized]
        CheckBool moCheckFilled;
        /// <summary>
        /// The only store behind both FrameBackgroundColor and FrameBackgroundColorArgb. Only the
        /// ARGB form is an XML element, because the Color form is XmlIgnore.
        /// </summary>
        [NonSerialized]
        CheckColor moCheckFrameBackgroundColor;
        [NonSerialized]
        FontStyleData moFontStyleDataInfo;
        [NonSerialized]
        ColumnCollationResult moColumnCollationResult;
        [NonSerialized]
        List<RecordCollationResultHeader> moCollationResultHeader;
        [NonSerialized]
        CondReferenceInfoStyle moCondReferenceInfoStyle;

        #region プロパティ

        /// <summary>
        /// 塗りつぶしチェック値プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public CheckBool CheckFilled
        {
            get
            {
                return moCheckFilled;
            }
        }

        /// <summary>
        /// 枠背景色プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Drawing.Color FrameBackgroundColor
        {
            get
            {
                // Setting this property or FrameBackgroundColorArgb changes the same CheckColor,
                // so the two always describe one colour.
                return moCheckFrameBackgroundColor.Color;
            }
            set
            {
                moCheckFrameBackgroundColor.Color = value;
            }
        }

        /// <summary>
        /// 照合結果レコードプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<RecordCollationResultHeader> LstCollationResult
        {
            get
            {
                return moCollationResultHeader;
            }
            set
            {
                moCollationResultHeader = value;
            }
        }

        /// <summary>
        /// 写真枠間設定用のフォントスタイル変換用プロパティ
        /// </summary>
        internal ParamStyleData FontStyleDataConv
        {
            get
            {
                // Builds a new ParamStyleData on every read and clones FontSet, so changing the
                // font set of the returned object does not reach FontStyleDataInfo. IsStyleDisp is
                // always true and IsUseStyleDisp always false.
                return new ParamStyleData()
                {
                    FontSet = FontStyleDataInfo.FontSet.Clone(),
                    ResKey = FontStyleDataInfo.ResKey,
                    StyleColor = FontStyleDataInfo.FontColor,
                    StyleColorArgb = FontStyleDataInfo.FontColorArgb,
                    TextFont = FontStyleDataInfo.TextFont,
                    IsStyleDisp = true,
                    IsUseStyleDisp = false
                };
            }
            set
            {
                // Writes five values into the existing FontStyleDataInfo rather than replacing it.
                // The incoming IsStyleDisp and IsUseStyleDisp are not used.
                FontStyleDataInfo.FontSet = value.FontSet.Clone();
                FontStyleDataInfo.ResKey = value.ResKey;
                FontStyleDataInfo.FontColor = value.StyleColor;
                FontStyleDataInfo.FontColorArgb = value.StyleColorArgb;
                FontStyleDataInfo.TextFont = value.TextFont;
            }
        }

        /// <summary>
        /// 塗りつぶしプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Filled")]
        public bool Filled
        {
            get
            {
                return moCheckFilled.Data;
            }
            set
            {
                moCheckFilled.Data = value;
            }
        }

        /// <summary>
        /// 枠背景色プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "FrameBackgroundColorArgb")]
        public int FrameBackgroundColorArgb
        {
            get
            {
                return moCheckFrameBackgroundColor.Argb;
            }
            set
            {
                moCheckFrameBackgroundColor.Argb = value;
            }
        }

        /// <summary>
        /// フォントスタイル情報プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "FontStyleDataInfo")]
        public FontStyleData FontStyleDataInfo
        {
            get
            {
                return moFontStyleDataInfo;
            }
            set
            {
                moFontStyleDataInfo = value;
            }
        }

        /// <summary>
        /// 照合結果に表示する項目プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ColumnCollationResult")]
        public ColumnCollationResult ColumnCollationResult
        {
            get
            {
                return moColumnCollationResult;
            }
            set
            {
                moColumnCollationResult = value;
            }
        }

        /// <summary>
        /// 条件参照情報プロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CondParamStyle")]
        public CondReferenceInfoStyle CondReferenceInfoStyle
        {
            get
            {
                return moCondReferenceInfoStyle;
            }
            set
            {
                moCondReferenceInfoStyle = value;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CondDrawCollationResult()
        {
            // Defaults: filled, white background, the default parameter font and colour with
            // resource key Res_CollationResult, a column set with its own defaults, an empty
            // record list and a new reference style.
            moCheckFilled = new CheckBool(true);
            moCheckFrameBackgroundColor = new CheckColor(System.Drawing.Color.White);
            moFontStyleDataInfo = new FontStyleData(ContFrameCommonSettings.ParameterDefaultFont, 
                ContFrameCommonSettings.ParameterDefaultFontColor, "Res_CollationResult");
            moColumnCollationResult = new ColumnCollationResult();
            moCollationResultHeader = new List<RecordCollationResultHeader>();
            moCondReferenceInfoStyle = new CondReferenceInfoStyle();
        }

        #endregion

        #region インターフェイスメソッド

        /// <summary>
        /// 自身に値をコピーする
        /// </summary>
        /// <param name="oSrc">参照値</param>
        public void Copy(IContFrameCondDraw oSrc)
        {
            // The cast throws InvalidCastException if oSrc is any other IContFrameCondDraw type.
            var oData = (CondDrawCollationResult)oSrc;
            Filled = oData.Filled;
            FrameBackgroundColor = oData.FrameBackgroundColor;
            // The font style and the column selection are replaced by clones, so later edits on
            // either object do not reach the other.
            FontStyleDataInfo = oData.FontStyleDataInfo.Clone();
            moColumnCollationResult = oData.ColumnCollationResult.Clone();
            // This list object stays in place and only its contents change. It is emptied first,
            // then filled with clones of the source records, so the source's records are not
            // shared.
            if (LstCollationResult.Count > 0)
            {
                LstCollationResult.Clear();
            }
            foreach (var oItem in oData.LstCollationResult)
            {
                moCollationResultHeader.Add(oItem.Clone());
            }
            // Copied into the existing reference style object rather than replacing it.
            CondReferenceInfoStyle.Copy(oData.CondReferenceInfoStyle);

        }

        #endregion
    }
}
