/*
 * Keeps two colors for calculation points, each inside a CheckColor wrapper: an input color that
 * starts blue and an active color that starts red. Each color can be read and written either as a
 * Color, which XML serialization skips, or as an ARGB integer stored under InputColorArgb or
 * ActiveColorArgb. Both forms go to the same wrapper, so setting one changes the other. Copy takes
 * both colors from another instance.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

using System.Drawing;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CalcPointInputColor
{
    /// <summary>
    /// 計算点選択色情報クラス
    /// </summary>
    [Serializable]
    public class CalcPointInputColorCond
    {
        /// <summary>
        /// 計算点選択色CheckColorデータ
        /// </summary>
        public CheckColor CheckInputColor
        {
            get
            {
                // Gives direct access to the wrapper behind InputColor and InputColorArgb; the
                // property has no setter, so the wrapper itself cannot be replaced.
                return moCheckInputColor;
            }
        }

        /// <summary>
        /// 計算点選択色情報 について
        /// </summary>
        [XmlIgnore]
        public Color InputColor
        {
            get
            {
                return moCheckInputColor.Color;
            }
            set
            {
                moCheckInputColor.Color = value;
            }
        }

        /// <summary>
        /// 計算点選択色情報 について
        /// </summary>
        [XmlElement(ElementName = "InputColorArgb")]
        public int InputColorArgb
        {
            get
            {
                // This integer is what the XML element holds, and setting it while reading XML
                // back updates the same wrapper that InputColor uses.
                return moCheckInputColor.Argb;
            }
            set
            {
                moCheckInputColor.Argb = value;
            }
        }

        /// <summary>
        /// 選択色CheckColorデータ
        /// </summary>
        public CheckColor CheckActiveColor
        {
            get
            {
                return moCheckActiveColor;
            }
        }

        /// <summary>
        /// この輪郭設定の選択色 についてを示します。
        /// </summary>
        [XmlIgnore]
        public Color ActiveColor
        {
            get
            {
                return moCheckActiveColor.Color;
            }
            set
            {
                moCheckActiveColor.Color = value;
            }
        }

        /// <summary>
        /// この輪郭設定の選択色 についてを示します。
        /// </summary>
        [XmlElement(ElementName = "ActiveColorArgb")]
        public int ActiveArgb
        {
            get
            {
                // Works the same way as InputColorArgb, but for the active color's wrapper.
                return moCheckActiveColor.Argb;
            }
            set
            {
                moCheckActiveColor.Argb = value;
            }
        }

        /// <summary>
        /// 選択色（青色、Not Save xml）。
        /// </summary>
        [NonSerialized()]
        private readonly CheckColor moCheckInputColor = new CheckColor(Color.Blue);

        /// <summary>
        /// 選択色（赤色、Not Save xml）。
        /// </summary>
        [NonSerialized()]
        private readonly CheckColor moCheckActiveColor = new CheckColor(Color.Red);

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CalcPointInputColorCond()
        {
        }

        /// <summary>
        /// 入力チェックをおこないます。
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// 指定オブジェクトの値にコピーします。
        /// </summary>
        /// <param name="obj">コピー元オブジェクト。</param>
        public void Copy(CalcPointInputColorCond obj)
        {
            // Copies through the Color properties, so the values land in this object's own
            // wrappers and obj's wrappers are not shared.
            this.InputColor = obj.InputColor;
            this.ActiveColor = obj.ActiveColor;
        }
    }
}
