/*
 * Holds the one color used to highlight analysis results. The color is kept in a CheckColor that
 * starts as red and is exposed both as a Color and as an ARGB integer, of which only the integer
 * form is written by XML serialization. Copy transfers only the color.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.DrawItem
{
    /// <summary>
    /// 解析結果を透かして表示するか描画するか
    /// </summary>
    [Serializable]
    public class ContAnaHighlightingStyle
    {
        /// <summary>
        /// 描画設定
        /// </summary>
        public CheckColor CheckDisplayColor
        {
            get
            {
                return this.moCheckDisplayColor;
            }
        } 
        /// <summary>
        /// The wrapper is readonly and excluded from binary serialization, and its value reaches
        /// XML through DisplayArgb.
        /// </summary>
        [NonSerialized]
        private readonly CheckColor moCheckDisplayColor = new CheckColor(Color.Red);

        /// <summary>
        /// 解析結果を描画する色
        /// </summary>
        [XmlIgnore]
        public Color DisplayColor
        {
            // XmlIgnore keeps this Color view out of XML. It reads and writes the same wrapper as
            // DisplayArgb.
            get
            {
                return this.moCheckDisplayColor.Color;
            }

            set
            {
                this.moCheckDisplayColor.Color = value;
            }
        }

        /// <summary>
        /// レイヤーに描画する項目の色
        /// </summary>
        [XmlElement(ElementName = "DisplayArgb")]
        public int DisplayArgb
        {
            get
            {
                return this.moCheckDisplayColor.Argb;
            }

            set
            {
                this.moCheckDisplayColor.Argb = value;
            }
        }

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ContAnaHighlightingStyle()
        {
        }
        #endregion

        #region インスタンスメソッド
        /// <summary>
        /// プロパティの値に不正な値が無いか確認し、不正な値があった場合はデフォルト値に差し替える
        /// </summary>
        public virtual void CheckData()
        {
        }
        /// <summary>
        /// データのコピー
        /// </summary>
        /// <param name="obj">コピー元</param>
        public void Copy(ContAnaHighlightingStyle obj)
        {
            // Only the color is copied. It goes through the Color view into this instance's own
            // wrapper.
            DisplayColor = obj.DisplayColor;
        }
        #endregion
    }
}
