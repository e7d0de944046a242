/*
 * Holds the drawing settings for a measurement-info frame: background fill on or off, background
 * color, font, paging position and a list of measurement records. Each value lives in a private
 * field marked NonSerialized and is reached through a property, which is what XML serialization
 * reads and writes. Fill and color sit inside CheckBool and CheckColor wrappers, and color is
 * exposed both as a Color (XmlIgnore) and as an ARGB integer (serialized). The constructor sets
 * defaults and fills the list with 98 blank records. Copy overwrites every setting from another
 * instance and replaces the list with clones.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.FontStyleSetting;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo
{
    /// <summary>
    /// 測定情報描画条件
    /// </summary>
    [System.Serializable()]
    public class CondDrawMeasureInfo : IContFrameCondDraw
    {
        /// <summary>
        /// フレーム背景描画設定
        /// </summary>
        [NonSerialized]
        private CheckBool moCheckFilled;

        /// <summary>
        /// フレーム背景描画設定
        /// </summary>
        [XmlIgnore]
        public CheckBool CheckFilled
        {
            // Returns the wrapper object itself, the same one that Filled reads and writes.
            get { return moCheckFilled; }
        }

        /// <summary>
        /// フレーム背景色：フレーム背景を描画するかどうか
        /// </summary>
        [XmlElement("Filled")]
        public bool Filled
        {
            // Reads and writes through moCheckFilled.Data, so it relies on the constructor having
            // created the wrapper.
            get { return moCheckFilled.Data; }
            set { moCheckFilled.Data = value; }
        }

        /// <summary>
        /// フレーム背景描画色
        /// </summary>
        [NonSerialized]
        private CheckColor moCheckFrameBackgroundColor;

        /// <summary>
        /// フレーム背景描画色
        /// </summary>
        [XmlIgnore]
        public Color FrameBackgroundColor
        {
            // FrameBackgroundColor and FrameBackgroundColorArgb act on the same CheckColor, so
            // setting one changes what the other returns.
            get { return moCheckFrameBackgroundColor.Color; }
            set { moCheckFrameBackgroundColor.Color = value; }
        }

        /// <summary>
        /// フレーム背景描画色：Argb表現
        /// </summary>
        [XmlElement("FrameBackgroundColorArgb")]
        public int FrameBackgroundColorArgb
        {
            // Only this integer form is written to XML, so the background color is saved and
            // restored through it.
            get { return moCheckFrameBackgroundColor.Argb; }
            set { moCheckFrameBackgroundColor.Argb = value; }
        }

        /// <summary>
        /// フォント情報
        /// </summary>
        [NonSerialized]
        private FontStyleData moFontStyleDataInfo;

        /// <summary>
        /// フォント情報
        /// </summary>
        [XmlElement("FontStyleDataInfo")]
        public FontStyleData FontStyleDataInfo
        {
            get { return moFontStyleDataInfo; }
            set { moFontStyleDataInfo = value; }
        }

        /// <summary>
        /// 現在表示ページの先頭レコード
        /// </summary>
        [NonSerialized]
        private int miCurrentPageTopRecord;

        /// <summary>
        /// 現在表示ページの先頭レコード
        /// </summary>
        [XmlElement("CurrentPageTopRecord")]
        public int CurrentPageTopRecord
        {
            get { return miCurrentPageTopRecord; }
            set { miCurrentPageTopRecord = value; }
        }

        /// <summary>
        /// １ページで表示を行うレコード数
        /// </summary>
        [NonSerialized]
        private int miDisplayRecordCount;

        /// <summary>
        /// １ページで表示を行うレコード数
        /// </summary>
        [XmlElement("DisplayRecordCount")]
        public int DisplayRecordCount
        {
            get { return miDisplayRecordCount; }
            set { miDisplayRecordCount = value; }
        }

        /// <summary>
        /// 測定情報
        /// </summary>
        [NonSerialized]
        private SerializableCollection<RecordMeasureInfo> mlstDataInfo;

        /// <summary>
        /// 測定情報
        /// </summary>
        [XmlElement("LstMasureInfo")]
        public SerializableCollection<RecordMeasureInfo> LstMasureInfo
        {
            get { return mlstDataInfo; }
            set { mlstDataInfo = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CondDrawMeasureInfo()
        {
            moCheckFilled = new CheckBool(true);
            moCheckFrameBackgroundColor = new CheckColor(Color.White);
            moFontStyleDataInfo = new FontStyleData(ContFrameCommonSettings.ParameterDefaultFont, ContFrameCommonSettings.ParameterDefaultFontColor, "Res_DataInfoDisp");
            // A new instance always starts with 98 default records in the list.
            this.mlstDataInfo = new SerializableCollection<RecordMeasureInfo>();
            for (int i = 0; 98 > i; i++)
            {
                this.mlstDataInfo.Add(new RecordMeasureInfo());
            }
        }

        #region クローンメソッド

        /// <summary>
        /// クローンメソッド
        /// </summary>
        /// <param name="oSrc">コピー元</param>
        public void Copy(IContFrameCondDraw oSrc)
        {
            // The cast throws InvalidCastException if oSrc is some other IContFrameCondDraw
            // implementation.
            CondDrawMeasureInfo oMenu = (CondDrawMeasureInfo)oSrc;
            this.Filled = oMenu.Filled;
            // Goes through the property, so the value is written into this instance's own
            // CheckColor and the wrapper object is not replaced.
            this.FrameBackgroundColor = oMenu.FrameBackgroundColor;
            // Cloned so that the two instances do not share one font object.
            this.FontStyleDataInfo = oMenu.FontStyleDataInfo.Clone();

            this.miCurrentPageTopRecord = oMenu.CurrentPageTopRecord;
            this.miDisplayRecordCount = oMenu.DisplayRecordCount;
            // The list must be emptied first; otherwise the copied records would be appended after
            // the existing ones, e.g. the 98 defaults plus the source's 98 gives 196.
            if (0 < this.LstMasureInfo.Count)
            {
                this.LstMasureInfo.Clear();
            }

            // Each record is cloned, so this list ends with the same count as the source and
            // shares no record objects with it.
            foreach (RecordMeasureInfo oSrcInfo in oMenu.mlstDataInfo)
            {
                this.mlstDataInfo.Add(oSrcInfo.Clone());
            }
        }
        #endregion
    }
}
