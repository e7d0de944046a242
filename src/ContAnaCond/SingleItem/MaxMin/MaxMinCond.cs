/*
 * Holds one display flag, MaxMinFlag, in a CheckBool wrapper that starts as false and is exposed
 * as a bool for XML. Copy transfers the bool from another instance. RecalcCondCheck reports
 * whether the flags of the two instances differ. CheckData performs no checks.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.MaxMin
{
    //------------------------------------------------------------------------------
    /// <summary>
    /// 解析条件：最大/最小値
    /// </summary>
    //------------------------------------------------------------------------------
    [Serializable]
    public class MaxMinCond
    {
        #region フィールド
        /// <summary>最大/最小値表示フラグ</summary>
        [NonSerialized]
        readonly CheckBool moCheckMaxMinFlag = new CheckBool(false);
        #endregion

        #region プロパティ
        /// <summary>
        /// チェック値：最大/最小値表示フラグ
        /// </summary>
        public CheckBool CheckMaxMinFlag { get { return this.moCheckMaxMinFlag; } }

        /// <summary>
        /// 最大/最小値表示フラグ
        /// </summary>
        [XmlElement(ElementName = "MaxMinFlag")]
        public bool MaxMinFlag
        {
            // Only this bool property carries the flag into XML. CheckMaxMinFlag returns the
            // wrapper itself, not a copy of its value.
            get { return this.moCheckMaxMinFlag.Data; }
            // When MaxMinFlag is missing from the XML this setter is not run, and the flag stays
            // false.
            set { this.moCheckMaxMinFlag.Data = value; }
        }
        #endregion

        #region メソッド
        //------------------------------------------------------------------------------
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ 
        /// </summary>
        //------------------------------------------------------------------------------
        public MaxMinCond()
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
        public void Copy(MaxMinCond obj)
        {
            // A null obj throws before the flag changes. This instance's wrapper object is kept,
            // and only its Data is overwritten.
            MaxMinFlag = obj.MaxMinFlag;
        }

        /// <summary>再計算要求判定</summary>
        /// <param name="obj">比較オブジェクト</param>
        /// <returns>再計算要求判定</returns>
        public bool RecalcCondCheck(MaxMinCond obj)
        {
            // Turning the flag on or off counts as a recalculation trigger. For example, false
            // against true returns true, and true against true returns false. A null obj throws
            // here.
            if (MaxMinFlag != obj.MaxMinFlag)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
