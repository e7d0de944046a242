/*
 * Holds a collation condition made of two parts, a DirectionNormalCond and a CollationDirCond,
 * each exposed as an XML element so the pair is written and read by XmlSerializer. CheckData, Copy
 * and Clone each pass the call on to the matching method of both parts. A static Default instance
 * keeps the values that SaveDefault stores, and NewDefault hands them out as a fresh clone.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionNormal;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CollationDir;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Collation
{
    [Serializable]
    public class CollationCond
    {
        #region メンバ
        /// <summary>
        /// XMLに保存する条件情報
        /// </summary>
        private DirectionNormalCond moDirectionNormalCond
            = new DirectionNormalCond();

        /// <summary>
        /// XMLに保存する条件情報
        /// </summary>
        private CollationDirCond moCollationDirCond
            = new CollationDirCond();

        /// <summary>
        /// 照合条件情報
        /// </summary>
        [XmlElement(ElementName = "DirectionNormalCond")]
        public DirectionNormalCond DirectionNormalCond
        {
            get { return moDirectionNormalCond; }
            // The setter replaces the part object outright; if it is given null, CheckData and
            // Copy throw, because both call into the part without a check.
            set { moDirectionNormalCond = value; }
        }

        /// <summary>
        /// 照合方向
        /// </summary>
        [XmlElement(ElementName = "CollationDirCond")]
        public CollationDirCond CollationDirCond
        {
            get { return moCollationDirCond; }
            set { moCollationDirCond = value; }
        }
        #endregion

        /// <summary> 保存データ </summary>
        private static readonly CollationCond Default = new CollationCond();

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CollationCond()
        {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 値チェック
        /// </summary>
        public void CheckData()
        {
            moDirectionNormalCond.CheckData();
            moCollationDirCond.CheckData();
        }

        /// <summary>
        /// 設定値のコピー
        /// </summary>
        public void Copy(CollationCond obj)
        {
            // Values are copied into the parts this instance already owns, and obj's part
            // references are never taken over; a null obj throws NullReferenceException.
            moDirectionNormalCond.Copy(obj.DirectionNormalCond);
            moCollationDirCond.Copy(obj.CollationDirCond);
        }

        /// <summary>
        /// クローン
        /// </summary>
        public CollationCond Clone()
        {
            CollationCond oResult = new CollationCond();
            oResult.Copy(this);

            return oResult;
        }

        public void SaveDefault()
        {
            // Writes this instance's values into the shared Default, so every later NewDefault
            // call starts from them until the next SaveDefault.
            CollationCond.Default.Copy(this);
        }

        /// <summary>
        /// defaultで初期化
        /// </summary>
        public static CollationCond NewDefault()
        {
            // Default is built by the plain constructor, so before any SaveDefault the clone
            // carries only the parts' own initial values.
            return Default.Clone();
        }

        #endregion
    }
}
