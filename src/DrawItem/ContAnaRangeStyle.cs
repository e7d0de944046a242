/*
 * Holds the settings for drawing the minimum measuring-range marker. The point size is kept in a
 * CheckDoubleContAna built with fixed arguments and a logical-distance value type, and the color
 * in a CheckColor that starts as red. Both wrappers are readonly and skipped by binary
 * serialization. XML stores their values through RangePointSize and DisplayArgb, while
 * DisplayColor is ignored. Copy transfers the size and the color, and CheckData has an empty body.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.DrawItem
{
    /// <summary>
    /// 解析結果を透かして表示するか描画するか
    /// </summary>
    [Serializable]
    public class ContAnaRangeStyle 
    {
        /// <summary>
        /// 測定範囲最小論理座標を設定します.
        /// </summary>
        public CheckDoubleContAna CheckRangePointSize
        {
            get
            {
                return this.moCheckRangePointSize;
            }
        } 
        /// <summary>
        /// This class adds no checks of its own on the size; reads and writes go straight to the
        /// wrapper's Data.
        /// </summary>
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckRangePointSize =
                   new CheckDoubleContAna(4, 1, 10, 0, UnitManager.E_ValueType.LOGICAL_DISTANCE);

        /// <summary>
        /// 測定範囲最小円描画の円の直径 [pixcel]
        /// </summary>
        [XmlElement(ElementName = "RangePointSize")]
        public double RangePointSize
        {
            get
            {
                return this.moCheckRangePointSize.Data;
            }

            // Setting the serialized value writes the wrapper's Data directly, so deserialization
            // replaces the value the wrapper was constructed with.
            set
            {
                this.moCheckRangePointSize.Data = value;
            }
        }

        /// <summary>
        /// 色
        /// </summary>
        public CheckColor CheckDisplayColor
        {
            get
            {
                return this.moCheckDisplayColor;
            }
        } 
        /// <summary>
        /// This wrapper is separate from the size wrapper. DisplayColor and DisplayArgb are two
        /// views onto it.
        /// </summary>
        [NonSerialized]
        private readonly CheckColor moCheckDisplayColor = new CheckColor(Color.Red);

        /// <summary>
        /// 解析結果を描画する色
        /// </summary>
        [XmlIgnore]
        public Color DisplayColor
        {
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
            // The integer form is the one XML uses, so a stored ARGB value restores the color on
            // load.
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
        public ContAnaRangeStyle()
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
        public void Copy(ContAnaRangeStyle obj)
        {
            // Size first, then color. The two values are independent, so the order does not change
            // the result.
            this.RangePointSize = obj.RangePointSize;
            this.DisplayColor = obj.DisplayColor;
        }
        #endregion
    }
}
