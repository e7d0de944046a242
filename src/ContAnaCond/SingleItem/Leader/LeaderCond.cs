/*
 * Stores a single display flag, DisplayFlag, in a CheckBool wrapper that starts as false, and
 * exposes it as a bool that XML serialization writes under the element name DisplayFlag. Copy
 * takes only the bool from another instance, and CheckData does nothing, so every bool value
 * passes as it is.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Leader
{

    //------------------------------------------------------------------------------
    /// <summary>
    /// 解析条件：引出し線
    /// </summary>
    //------------------------------------------------------------------------------
    [Serializable]
    public class LeaderCond
    {
        #region フィールド
        /// <summary>引出し線表示フラグ</summary>
        [NonSerialized]
        readonly CheckBool moCheckDisplayFlag = new CheckBool(false);
        #endregion

        #region プロパティ
        /// <summary>
        /// チェック値：引出し線表示フラグ
        /// </summary>
        public CheckBool CheckDisplayFlag { get { return this.moCheckDisplayFlag; } }

        /// <summary>
        /// 引出し線表示フラグ
        /// </summary>
        [XmlElement(ElementName = "DisplayFlag")]
        public bool DisplayFlag
        {
            // Reads go straight to the wrapper's Data, so a change made through CheckDisplayFlag
            // is seen here at once.
            get { return this.moCheckDisplayFlag.Data; }
            // When the XML lacks a DisplayFlag element this setter is skipped, and the flag stays
            // at its initial false.
            set { this.moCheckDisplayFlag.Data = value; }
        }
        #endregion

        #region メソッド
        //------------------------------------------------------------------------------
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ 
        /// </summary>
        //------------------------------------------------------------------------------
        public LeaderCond()
        {
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// 設定値確認
        /// </summary>
        //------------------------------------------------------------------------------
        public void CheckData()
        {
        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// データコピー処理
        /// </summary>
        //------------------------------------------------------------------------------
        public void Copy(LeaderCond obj)
        {
            // Dereferencing obj throws on null before any write. Only the value moves: this
            // instance's wrapper object is kept, and only its Data is replaced.
            DisplayFlag = obj.DisplayFlag;
        }
        #endregion
    }
}
