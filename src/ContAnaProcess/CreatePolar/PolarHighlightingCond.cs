using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar
{
    /// <summary>
    /// Start and end indexes are serialized through the XML properties and, for binary
    /// serialization, through the fields.
    /// </summary>
    [Serializable]
    public class PolarHighlightingCond
    {

        #region フィールド

        private int miStartIndex = 0;

        private int miEndIndex = 0;

        #endregion

        #region プロパティ

        /// <summary>
        /// 開始インデックス
        /// </summary>
        [XmlElement(ElementName = "StartIndex")]
        public int StartIndex
        {
            get { return miStartIndex; }
            set { miStartIndex = value; }
        }

        /// <summary>
        /// 終了インデックス
        /// </summary>
        [XmlElement(ElementName = "EndIndex")]
        public int EndIndex
        {
            get { return miEndIndex; }
            set { miEndIndex = value; }
        }
        #endregion
    }
}
