/*
 * Holds the delete pattern chosen for a partial delete, kept in a CheckEnum wrapper that
 * PatternType reads and writes and that XML serialization writes as the PatternType element. Copy
 * moves the pattern into this instance, and Clone builds a new instance and fills it through Copy.
 * A static default instance, shared by the whole process, backs NewDefault and SaveDefault, so a
 * saved default changes what every later NewDefault call returns.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialDeletePattern
{
    /// <summary>
    /// 部分消去時の削除パターン条件のDataObject
    /// </summary>
    public class PartialDeletePatternCond
    {
        #region enum

        /// <summary>
        /// 削除パターン
        /// </summary>
        public enum E_PartialDeletePatternType
        {
            /// <summary>
            /// パターン1
            /// </summary>
            [EnumResKey(@"パターン1", "Res_Pattern1")]
            Pattern0,

            /// <summary>
            /// パターン2
            /// </summary>
            [EnumResKey(@"パターン2", "Res_Pattern2")]
            Pattern1
        }

        #endregion

        #region CheckValue
        /// <summary>
        /// 削除パターン
        /// </summary>
        public CheckEnum<E_PartialDeletePatternType> CheckPatternType
        {
            // Returns the wrapper object itself, so changes made through it show up in PatternType
            // and the reverse.
            get { return moCheckPatternType; }
        }

        /// <summary>
        /// 削除パターン
        /// </summary>
        [XmlElement(Namespace = @"PartialDeletePatternCond", ElementName = "PatternType")]
        public E_PartialDeletePatternType PatternType
        {
            get { return moCheckPatternType.Data; }
            set { this.moCheckPatternType.Data = value; }
        }
        #endregion

        #region NonSerialized
        /// <summary>
        /// Readonly, so the wrapper created here stays the same object for the instance's life; it
        /// is constructed with Pattern0 as its starting value.
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_PartialDeletePatternType> moCheckPatternType = new CheckEnum<E_PartialDeletePatternType>(E_PartialDeletePatternType.Pattern0);
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PartialDeletePatternCond()
        {
        }

        /// <summary>
        /// データの整合性をチェックする
        /// 失敗した場合、チェック結果オブジェクトに詳細情報が格納される
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// PartialDeletePatternCondをコピーする
        /// </summary>
        /// <param name="obj">コピー元</param>
        public void Copy(PartialDeletePatternCond obj)
        {
            // Only the pattern value is moved; the target keeps its own wrapper, and a null source
            // throws NullReferenceException here.
            this.PatternType = obj.PatternType;
        }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>このオブジェクトのクローン</returns>
        public PartialDeletePatternCond Clone()
        {
            // A new instance is made first and then filled by Copy, so the clone shares no wrapper
            // with this one.
            PartialDeletePatternCond oRet = new PartialDeletePatternCond();
            oRet.Copy(this);
            return oRet;
        }

        #region デフォルト値管理部分
        /// <summary>
        /// デフォルトインスタンス(staticフィールド)
        /// </summary>
        private static readonly PartialDeletePatternCond Default = new PartialDeletePatternCond();

        /// <summary>
        /// 初期データで新しいインスタンスを作成して返します
        /// </summary>
        /// <returns>初期データのPartialDeletePatternCond</returns>
        public static PartialDeletePatternCond NewDefault()
        {
            // Each call returns a separate clone, so callers can change it without altering the
            // stored default.
            return Default.Clone();
        }

        /// <summary>
        /// デフォルト値を設定します
        /// </summary>
        public void SaveDefault()
        {
            // Overwrites the shared default with this pattern, so after saving Pattern1 every
            // later NewDefault call yields Pattern1.
            PartialDeletePatternCond.Default.Copy(this);
        }
        #endregion
    }
}
