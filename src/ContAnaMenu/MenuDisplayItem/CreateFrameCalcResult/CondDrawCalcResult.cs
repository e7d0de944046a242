/*
 * Holds the drawing settings of a calculation-result frame: whether the background is filled and
 * in what colour, the result font, the unit-column settings, the list of result headers and a
 * frame style object. Each setting lives in a private field marked NonSerialized. It is reached
 * through XmlIgnore properties that expose the wrapper objects or a Color, and through XmlElement
 * properties that expose plain values such as a bool and an ARGB integer, so the XML form goes
 * through the wrappers' Data and Argb members. The constructor gives every field a non-null
 * default, and Copy turns this instance into a deep copy of another one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.CondDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.FontStyleSetting;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult
{
    /// <summary>
    /// 計算結果フレーム描画条件
    /// </summary>
    public class CondDrawCalcResult : IContFrameCondDraw
    {
        #region フィールド

        /// <summary>背景色を塗りつぶす</summary>
        [NonSerialized]
        private CheckBool moCheckFilled;

        /// <summary>背景色</summary>
        [NonSerialized]
        private CheckColor moCheckFrameBackgroundColor;

        /// <summary>計算結果フォント</summary>
        [NonSerialized]
        private FontStyleData moFontStyleDataInfo;

        /// <summary>単位欄情報</summary>
        [NonSerialized]
        private ColumnCalcResult moColumnCalcResult;

        /// <summary>計算結果情報</summary>
        [NonSerialized]
        private List<RecordCalcResultHeader> moCalcResultHeader;

        /// <summary>
        /// フレーム描画に関するスタイル情報
        /// </summary>
        [NonSerialized]
        private CondReferenceInfoStyle moCondReferenceInfoStyle;

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// 背景色を塗りつぶすフィールドを取得
        /// </summary>
        [XmlIgnore]
        public CheckBool CheckFilled
        {
            // Returns the wrapper itself, not a copy, so a caller that changes it changes this
            // frame's setting; the Filled property below reads and writes the same wrapper's Data.
            get
            {
                return this.moCheckFilled;
            }
        }

        /// <summary>
        /// 背景色の取得および設定
        /// </summary>
        [XmlIgnore]
        public Color FrameBackgroundColor
        {
            // Writes into the CheckColor that FrameBackgroundColorArgb also uses, so the colour is
            // stored once and reached in both forms.
            set
            {
                this.moCheckFrameBackgroundColor.Color = value;
            }

            get
            {
                return this.moCheckFrameBackgroundColor.Color;
            }
        }

        /// <summary>
        /// 計算結果情報の取得および設定
        /// </summary>
        [XmlIgnore]
        public List<RecordCalcResultHeader> LstCalcResult
        {
            // The list is stored by reference, not copied; it carries XmlIgnore and has no
            // XmlElement counterpart, so the headers are left out of the XML form of this object.
            set
            {
                this.moCalcResultHeader = value;
            }

            get
            {
                return this.moCalcResultHeader;
            }
        }

        /// <summary>
        /// フォント情報の取得および設定
        /// </summary>
        internal ParamStyleData FontStyleDataConv
        {
            // Copies each value into the existing FontStyleDataInfo object instead of replacing
            // it, and clones FontSet so the caller and this frame do not share one font set; a
            // null value throws NullReferenceException.
            set
            {
                this.FontStyleDataInfo.FontSet = value.FontSet.Clone();
                this.FontStyleDataInfo.ResKey = value.ResKey;
                this.FontStyleDataInfo.FontColor = value.StyleColor;
                this.FontStyleDataInfo.FontColorArgb = value.StyleColorArgb;
                this.FontStyleDataInfo.TextFont = value.TextFont;
            }

            // Builds a new ParamStyleData on every read with a cloned FontSet, so edits to the
            // result do not reach this frame until it is assigned back; IsStyleDisp is always true
            // and IsUseStyleDisp always false here.
            get
            {
                return new ParamStyleData()
                {
                    FontSet = this.FontStyleDataInfo.FontSet.Clone(),
                    ResKey = this.FontStyleDataInfo.ResKey,
                    StyleColor = this.FontStyleDataInfo.FontColor,
                    StyleColorArgb = this.FontStyleDataInfo.FontColorArgb,
                    TextFont = this.FontStyleDataInfo.TextFont,
                    IsStyleDisp = true,
                    IsUseStyleDisp = false,
                };
            }
        }

        #region XmlIgnore属性のシリアライズ化

        /// <summary>背景色を塗りつぶす</summary>
        [XmlElement(ElementName = "Filled")]
        public bool Filled
        {
            // XmlSerializer calls the parameterless constructor before it sets properties, so the
            // CheckBool wrapper already exists when this setter stores the value in its Data.
            set
            {
                this.moCheckFilled.Data = value;
            }

            get
            {
                return this.moCheckFilled.Data;
            }
        }

        /// <summary>背景色Argb</summary>
        [XmlElement(ElementName = "FrameBackgroundColorArgb")]
        public Int32 FrameBackgroundColorArgb
        {
            // Keeps the background colour as an ARGB integer for XML, writing into the same
            // CheckColor that FrameBackgroundColor uses.
            set
            {
                this.moCheckFrameBackgroundColor.Argb = value;
            }

            get
            {
                return this.moCheckFrameBackgroundColor.Argb;
            }
        }

        /// <summary>計算結果フォント情報</summary>
        [XmlElement(ElementName = "FontStyleDataInfo")]
        public FontStyleData FontStyleDataInfo
        {
            set
            {
                this.moFontStyleDataInfo = value;
            }

            get
            {
                return this.moFontStyleDataInfo;
            }
        }

        /// <summary>計算結果単位情報</summary>
        [XmlElement(ElementName = "ColumnCalcResult")]
        public ColumnCalcResult ColumnCalcResult
        {
            set
            {
                this.moColumnCalcResult = value;
            }

            get
            {
                return this.moColumnCalcResult;
            }
        }

        /// <summary>
        /// フレーム描画に関するスタイル情報
        /// </summary>
        [XmlElement(ElementName = "CondParamStyle")]
        public CondReferenceInfoStyle CondReferenceInfoStyle
        {
            set
            {
                this.moCondReferenceInfoStyle = value;
            }

            get
            {
                return this.moCondReferenceInfoStyle;
            }
        }
        #endregion XmlIgnore属性のシリアライズ化

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// カンストラクタ
        /// </summary>
        public CondDrawCalcResult()
        {
            // Defaults are filling on, a white background, the shared default parameter font and
            // colour with resource key Res_CalcResult, and new unit settings, an empty header list
            // and a new style object; the accessors rely on none of these being null.
            this.moCheckFilled = new CheckBool(true);
            this.moCheckFrameBackgroundColor = new CheckColor(Color.White);
            this.moFontStyleDataInfo = new FontStyleData(ContFrameCommonSettings.ParameterDefaultFont, ContFrameCommonSettings.ParameterDefaultFontColor, "Res_CalcResult");
            this.moColumnCalcResult = new ColumnCalcResult();
            this.moCalcResultHeader = new List<RecordCalcResultHeader>();
            this.moCondReferenceInfoStyle = new CondReferenceInfoStyle();
        }

        /// <summary>
        /// コピーメソッド
        /// </summary>
        /// <param name="oSrc">描画条件設定を覚えているObject</param>
        public void Copy(IContFrameCondDraw oSrc)
        {
            // The cast throws InvalidCastException when oSrc is any other IContFrameCondDraw type.
            CondDrawCalcResult oCondDrawCalcResult = (CondDrawCalcResult)oSrc;

            // Filled and the colour go through this object's own wrappers, so the wrapper
            // instances are kept and only their values change.
            this.Filled = oCondDrawCalcResult.Filled;
            this.FrameBackgroundColor = oCondDrawCalcResult.FrameBackgroundColor;
            // Font and unit settings are replaced by clones, so later edits on the source do not
            // reach this copy.
            this.FontStyleDataInfo = oCondDrawCalcResult.FontStyleDataInfo.Clone();
            this.moColumnCalcResult = oCondDrawCalcResult.ColumnCalcResult.Clone();

            // The header list instance is kept and refilled with clones, so anyone holding the
            // LstCalcResult reference sees the new contents.
            if (this.LstCalcResult.Count > 0)
            {
                this.LstCalcResult.Clear();
            }

            foreach (RecordCalcResultHeader item in oCondDrawCalcResult.LstCalcResult)
            {
                this.moCalcResultHeader.Add(item.Clone());
            }

            // The style object is copied in place through its own Copy and is not replaced.
            this.CondReferenceInfoStyle.Copy(oCondDrawCalcResult.CondReferenceInfoStyle);
        }

        #endregion メソッド
    }
}
