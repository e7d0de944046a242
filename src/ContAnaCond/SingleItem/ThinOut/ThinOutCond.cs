/*
 * Holds the thin-out settings of a single-item condition: whether thinning runs, and the thin-out
 * count. Each setting is kept inside a check wrapper, and that wrapper's Data backs a serialized
 * public property. The Check properties expose the wrappers for setting checks, and Copy takes
 * both values from another instance; CheckData does nothing.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ThinOut
{
    /// <summary>
    /// 間引き
    /// </summary>
    [Serializable]
    public class ThinOutCond
    {
        #region Property
        /// <summary>
        /// 設定内容チェック用：間引き有無
        /// </summary>
        public CheckBool CheckExecuteFlag
        {
            get { return this.moCheckExecuteFlag; }
        }

        /// <summary>
        /// ユーザーズ条件 : 単項目条件 : 間引き有無
        /// </summary>
        [XmlElement(ElementName = "ExecuteFlag")]
        public bool ExecuteFlag
        {
            // The flag is read and written only through moCheckExecuteFlag.Data, so the
            // ExecuteFlag XML element and the checked flag can never differ.
            get { return moCheckExecuteFlag.Data; }
            set { moCheckExecuteFlag.Data = value; }
        }

        /// <summary>
        /// 設定内容チェック用：間引き数
        /// </summary>
        public CheckInt CheckThinOutCount
        {
            get { return this.moCheckThinOutCount; }
        }

        /// <summary>
        /// ユーザーズ条件 : 単項目条件 : 間引き数
        /// </summary>
        [XmlElement(ElementName = "ThinOutCount")]
        public int ThinOutCount
        {
            // Nothing here ties ThinOutCount to ExecuteFlag, so a count is kept and serialized
            // even when thinning is off.
            get { return moCheckThinOutCount.Data; }
            set { moCheckThinOutCount.Data = value; }
        }
        #endregion

        #region Field
        /// <summary>設定内容チェック用変数：間引き有無</summary>
        [NonSerialized]
        private readonly CheckBool moCheckExecuteFlag = new CheckBool(false);

        /// <summary>設定内容チェック用変数：間引き数</summary>
        [NonSerialized]
        private readonly CheckInt moCheckThinOutCount = new CheckInt(2, 2, 100, null);
        #endregion

        #region Method
        /// <summary>
        /// 検査結果が求まるかチェックを行う。
        /// </summary>
        public void CheckData()
        {
            // なし
        }

        /// <summary>
        /// オブジェクトの値をコピーする。
        /// </summary>
        /// <param name="obj">値コピー対象のオブジェクト</param>
        public void Copy(ThinOutCond obj)
        {
            // Both values go through their setters so that each wrapper receives the new Data. A
            // null obj throws on this first read, before either value has been changed.
            this.ExecuteFlag = obj.ExecuteFlag;
            this.ThinOutCount = obj.ThinOutCount;
        }
        #endregion
    }
}
