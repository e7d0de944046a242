/*
 * Carries one on/off setting, EachCalcFlag, in a CheckBool wrapper that starts as false and is
 * exposed as a plain bool for XML. Copy transfers only that bool from another instance, and each
 * object keeps its own wrapper. CheckData performs no checks, so any bool value is accepted as it
 * is.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.EachCalc
{

    //------------------------------------------------------------------------------
    /// <summary>
    /// 解析条件：パス単位の計算結果
    /// </summary>
    //------------------------------------------------------------------------------
    [Serializable]
    public class EachCalcCond
    {
        #region フィールド
        /// <summary>パス単位の計算結果表示フラグ</summary>
        [NonSerialized]
        readonly CheckBool moCheckEachCalcFlag = new CheckBool(false);
        #endregion

        #region プロパティ
        /// <summary>
        /// チェック値：パス単位の計算結果表示フラグ
        /// </summary>
        public CheckBool CheckEachCalcFlag { get { return this.moCheckEachCalcFlag; } }

        /// <summary>
        /// パス単位の計算結果表示フラグ
        /// </summary>
        [XmlElement(ElementName = "EachCalcFlag")]
        public bool EachCalcFlag
        {
            // Only this bool property carries the flag into XML. The CheckEachCalcFlag property
            // hands out the wrapper object itself, for code that works with the wrapper rather
            // than the value.
            get { return this.moCheckEachCalcFlag.Data; }
            // When EachCalcFlag is absent from the XML this setter never runs, and the flag keeps
            // its initial false.
            set { this.moCheckEachCalcFlag.Data = value; }
        }
        #endregion

        #region メソッド
        //------------------------------------------------------------------------------
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ 
        /// </summary>
        //------------------------------------------------------------------------------
        public EachCalcCond()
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
        public void Copy(EachCalcCond obj)
        {
            // A null obj throws here before the flag changes. Afterward both instances hold equal
            // flags but still separate CheckBool wrappers, so later edits to one do not reach the
            // other.
            EachCalcFlag = obj.EachCalcFlag;
        }
        #endregion
    }
}
