/*
 * Holds two display colors in their own CheckColor checkers: a collation NG color that starts red
 * and a preview color that starts AliceBlue. Each color can be reached two ways, as a Color
 * property that XML serialization ignores or as an int ARGB property written as the XML element.
 * Saved files therefore carry only the integer form. Copy moves both colors through the Color
 * properties.
 */
using System;
using System.Drawing;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ElementCommon
{
    /// <summary>
    /// 要素共通条件クラス
    /// </summary>
    [Serializable]
    public class ElementCommonCond
    {
        /// <summary>照合結果表示色のチェッククラス</summary>
        public CheckColor CheckCollationNGColor
        {
            get { return moCheckCollationNGColor; }
        }
        /// <summary>照合結果表示色</summary>
        [System.Xml.Serialization.XmlIgnore]
        public Color CollationNGColor
        {
            // This property is not written to XML. The same color is stored through
            // CollationNGArgb, which reads and writes the same checker object.
            get { return moCheckCollationNGColor.Color; }
            set { moCheckCollationNGColor.Color = value; }
        }
        /// <summary>照合結果表示色(ARGB)</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CollationNGArgb")]
        public int CollationNGArgb
        {
            get { return moCheckCollationNGColor.Argb; }
            set { moCheckCollationNGColor.Argb = value; }
        }
        /// <summary>選択候補色のチェッククラス</summary>
        public CheckColor CheckPreviewColor
        {
            get { return moCheckPreviewColor; }
        }
        /// <summary>選択候補色</summary>
        [System.Xml.Serialization.XmlIgnore]
        public Color PreviewColor
        {
            get { return moCheckPreviewColor.Color; }
            set { moCheckPreviewColor.Color = value; }
        }
        /// <summary>選択候補色(ARGB)</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "SelectionCandidateArgb")]
        public int PreviewArgb
        {
            // The XML element is named SelectionCandidateArgb, not after the property. Renaming
            // the property leaves stored files readable, while changing ElementName would not.
            get { return moCheckPreviewColor.Argb; }
            set { moCheckPreviewColor.Argb = value; }
        }

        /// <summary>条件の値を保持するオブジェクト生成</summary>
        [field: NonSerialized]
        readonly CheckColor moCheckCollationNGColor = new CheckColor(Color.Red);
        /// <summary>条件の値を保持するオブジェクト生成</summary>
        [field: NonSerialized]
        readonly CheckColor moCheckPreviewColor = new CheckColor(Color.AliceBlue);

        /// <summary>コンストラクタ</summary>
        public ElementCommonCond()
        {
        }

        /// <summary>値のチェック</summary>
        public void CheckData()
        {
        }

        /// <summary>引数で参照される条件をこのインスタンスにコピーする。</summary>
        /// <param name="obj">コピー元の条件クラスインスタンス</param>
        public void Copy(ElementCommonCond obj)
        {
            // Only the Color form is copied; the ARGB properties are not assigned separately.
            CollationNGColor = obj.CollationNGColor;
            PreviewColor = obj.PreviewColor;
        }
    }
}
