/*
 * Holds a show/hide flag and a display color, each in a check-value wrapper that starts at true
 * and Color.YellowGreen. The plain properties read and write straight through those wrappers. For
 * XML, the flag is written as Display, and the color is written only as an integer under
 * DisplayColorArgb because the Color property is skipped. Copy moves both values from another
 * instance into this one.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayColor
{
    /// <summary>
    /// 表示・色プロパティを保持しているクラス
    /// </summary>
    [Serializable]
    public class DisplayColorCond
    {
        #region 表示

        /// <summary>
        /// 表示設定値を取得
        /// </summary>
        public CheckBool CheckDisplay { get { return moCheckDisplay; } }

        /// <summary>
        /// 表示設定値
        /// </summary>
        [XmlElement(ElementName = "Display")]
        public bool Display
        {
            // Reads and writes go to moCheckDisplay, so a value set here is the one CheckDisplay
            // exposes.
            get { return moCheckDisplay.Data; }
            set { moCheckDisplay.Data = value; }
        }

        #endregion

        #region 色

        /// <summary>
        /// 表示色を取得
        /// </summary>
        public CheckColor CheckDisplayColor { get { return moCheckDisplayColor; } }

        /// <summary>
        /// 表示色
        /// </summary>
        [XmlIgnore]
        public Color DisplayColor
        {
            get { return moCheckDisplayColor.Color; }
            set { moCheckDisplayColor.Color = value; }
        }

        /// <summary>
        /// 表示色ARGBアクセス用
        /// </summary>
        [XmlElement(ElementName = "DisplayColorArgb")]
        public int DisplayColorArgb
        {
            // XML serialization carries the color through this integer because DisplayColor is
            // ignored, and both properties use the same moCheckDisplayColor object.
            get { return moCheckDisplayColor.Argb; }
            set { moCheckDisplayColor.Argb = value; }
        }

        #endregion

        // 表示
        [NonSerialized]
        private readonly CheckBool moCheckDisplay   = new CheckBool( true );
        // 色
        [NonSerialized]
        private readonly CheckColor moCheckDisplayColor = new CheckColor( Color.YellowGreen );

        /// <summary>
        /// 表示・色プロパティを保持しているクラス
        /// </summary>
        public DisplayColorCond()
        {
        }

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// データコピー
        /// </summary>
        /// <param name="obj">コピー元データ</param>
        public void Copy( DisplayColorCond obj )
        {
            // Values are copied into this instance's own readonly wrappers rather than sharing
            // obj's wrappers, so later edits to either object stay separate.
            this.Display        = obj.Display;
            this.DisplayColor   = obj.DisplayColor;
        }
    }
}
