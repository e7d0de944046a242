/*
 * Bundles a resource key, a TextStyle and a CheckColor as one font, style and color setting, and
 * maps them onto XML serialization. ResKey, FontSet and FontColorArgb are written as elements,
 * while TextFont, CheckFontColor and FontColor are ignored, so the color round-trips only as an
 * ARGB integer. The TextStyle and CheckColor objects are created with the instance and never
 * replaced. Setters write into them, so references obtained from FontSet or CheckFontColor keep
 * reflecting later changes. Copy and Clone build on these setters to duplicate settings.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.FontStyleSetting
{
    /// <summary>
    /// フォント・スタイル設定で使うデータクラス
    /// </summary>
    [System.Serializable()]
    public class FontStyleData
    {
        /// <summary>
        /// キー
        /// </summary>
        [System.NonSerialized()]
        private string msReskey = "";

        /// <summary>
        /// フォント色の設定値
        /// </summary>
        [System.NonSerialized()]
        readonly TextStyle moFontSet = new TextStyle();

        /// <summary>
        /// フォントの色
        /// </summary>
        [System.NonSerialized()]
        readonly CheckColor moCheckFontColor = new CheckColor(Color.Black);

        #region コンストラクタ =============

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FontStyleData() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFont">フォント</param>
        /// <param name="oColor">色</param>
        /// <param name="sResKey">リソースキー</param>
        /// <remarks>雛形作成や作業者向け操作で使用する際に、データ設定に使ってもらうため。</remarks>
        public FontStyleData(Font oFont, Color oColor, string sResKey)
        {
            // Wraps the Font in a new FontSettings inside the owned TextStyle rather than storing
            // the Font itself.
            moFontSet.FontSettings = new FontSettings(oFont);
            moCheckFontColor.Color = oColor;
            msReskey = sResKey;
        }

        #endregion ====================

        #region プロパティ ================

        /// <summary>
        /// キーのプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ResKey")]
        public string ResKey
        {
            get { return msReskey; }
            set { msReskey = value; }
        }

        /// <summary>
        /// フォント設定値のプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "FontSet")]
        public TextStyle FontSet
        {
            get { return moFontSet; }
            // The field is readonly, so an assigned value, including one created during XML
            // deserialization, is copied into the existing TextStyle instead of replacing it.
            set { moFontSet.Copy(value); }
        }

        /// <summary>
        /// フォントのプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Font TextFont
        {
            get { return moFontSet.TextFont; }
            // Reading goes through the TextStyle, while writing rebuilds its FontSettings, so a
            // font set here is what FontSet later serializes.
            set { moFontSet.FontSettings = new FontSettings(value); }
        }

        /// <summary>
        /// フォント色の設定値のプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CheckColor CheckFontColor
        {
            // Exposes the live CheckColor object itself, so changes made through it show up in
            // FontColor and FontColorArgb.
            get { return moCheckFontColor; }
        }

        /// <summary>
        /// フォント色のプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Color FontColor
        {
            get { return moCheckFontColor.Color; }
            set { moCheckFontColor.Color = value; }
        }

        /// <summary>
        /// フォント色のプロパティ
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "FontColorArgb")]
        public int FontColorArgb
        {
            get { return moCheckFontColor.Argb; }
            // The integer form is the only color value serialized; on load it is written back into
            // the same CheckColor that FontColor reads.
            set { moCheckFontColor.Argb = value; }
        }
        #endregion ==========================

        #region メソッド ===================

        /// <summary>
        /// フォント・スタイル・色のデータのコピーを行う。
        /// </summary>
        /// <param name="oData">原本のデータ</param>
        public void Copy(FontStyleData oData)
        {
            // Reads every member of oData, so passing null throws; the key and color are assigned
            // through setters, and the TextStyle contents through TextStyle.Copy.
            ResKey = oData.ResKey;
            FontColor = oData.FontColor;
            FontSet.Copy(oData.FontSet);
        }

        /// <summary>
        /// 複製したインスタンスを作成する。
        /// </summary>
        /// <returns>複製したインスタンス</returns>
        public FontStyleData Clone()
        {
            // The parameterless constructor gives the clone its own TextStyle and CheckColor
            // objects, and Copy then fills in the values, so the clone does not share those
            // containers with the source.
            FontStyleData oData = new FontStyleData();
            oData.Copy(this);

            return oData;
        }

        #endregion ====================================
    }
}
