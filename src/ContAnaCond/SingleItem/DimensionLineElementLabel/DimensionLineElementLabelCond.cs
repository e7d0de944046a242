/*
 * Describes how a dimension line and its logical level name label are drawn. It holds a text style
 * for the label plus a line type and a line width, each line setting kept in a check wrapper. The
 * line type starts as solid, and the line width wrapper is built with PenWidth.U05 and
 * PenWidth.U50. For XML, the text style, LineType (in its own namespace) and LineWidth are marked
 * as elements, while the wrappers are reached only through the getter-only Check properties.
 */
using System;


using System.Drawing.Drawing2D;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel
{
    /// <summary>
    /// 寸法線とロジカルレベル名ラベル情報クラス。
    /// </summary>
    [Serializable]
    public class DimensionLineElementLabelCond
    {
        /// <summary>
        /// ロジカルレベル文字列スタイルプロパティー。
        /// </summary>
        [XmlElement(ElementName = "ElementLabelStyle")]
        public TextStyle ElementLabelStyle
        {
            get
            {
                return moElementLabelStyle;
            }
            set
            {
                // Replaces the style object itself, unlike Copy, which copies values into the
                // existing one.
                moElementLabelStyle = value;
            }
        }

        /// <summary>
        /// チェック線種データ。
        /// </summary>
        public CheckEnumLineType CheckLineType
        {
            get
            {
                return moCheckLineType;
            }
        }

        /// <summary>
        /// 線の種類値プロパティー。
        /// </summary>
        [XmlElement(Namespace = "DimensionLineElementLabel", ElementName = "LineType")]
        public DashStyle LineType
        {
            get
            {
                // Reads and writes go to the wrapper, which holds the actual value.
                return moCheckLineType.Data;
            }
            set
            {
                moCheckLineType.Data = value;
            }
        }

        /// <summary>
        /// 線幅。
        /// </summary>
        public CheckEnumLineWidth CheckLineWidth
        {
            get
            {
                return moCheckLineWidth;
            }
        }

        /// <summary>
        /// 線幅プロパティー。
        /// </summary>
        [XmlElement(ElementName = "LineWidth")]
        public PenWidth LineWidth
        {
            get
            {
                return moCheckLineWidth.Data;
            }
            set
            {
                moCheckLineWidth.Data = value;
            }
        }

        /// <summary>
        /// ロジカルレベルネーム文字列スタイル。
        /// </summary>
        private TextStyle moElementLabelStyle = new TextStyle();

        /// <summary>
        /// 線種（solid）。
        /// </summary>
        [NonSerialized()]
        private readonly CheckEnumLineType moCheckLineType = new CheckEnumLineType(DashStyle.Solid);

        /// <summary>
        /// 線幅。
        /// </summary>
        [NonSerialized()]
        private readonly CheckEnumLineWidth moCheckLineWidth = new CheckEnumLineWidth(PenWidth.U05, PenWidth.U50);

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public DimensionLineElementLabelCond()
        {
        }

        /// <summary>
        /// 入力チェックです。
        /// </summary>
        public void CheckData()
        {
            // Only the text style is validated here; the line settings are not checked.
            moElementLabelStyle.CheckData();
        }

        /// <summary>
        /// 自身を指定オブジェクトの値にコピーします。
        /// </summary>
        /// <param name="obj">コピー元オブジェクト。</param>
        public void Copy(DimensionLineElementLabelCond obj)
        {
            // The style is copied into this object's own TextStyle, while line type and width are
            // set through the properties into this object's wrappers.
            moElementLabelStyle.Copy(obj.ElementLabelStyle);
            this.LineType = obj.LineType;
            this.LineWidth = obj.LineWidth;
        }
    }
}
