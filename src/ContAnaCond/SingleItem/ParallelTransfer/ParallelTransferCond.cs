/*
 * Holds the switches and threshold for a parallel transfer: execute flags for the X direction, the
 * Z direction and center adjustment, plus a judge length. Each value sits in its own check
 * wrapper. The wrapper is exposed for checked access, and a plain property serves XML
 * serialization under the given element name. Copy moves all four values into an existing instance
 * without replacing its wrappers.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ParallelTransfer
{
    [Serializable]
    public class ParallelTransferCond
    {
        /********************************************/
        /// <summary>
        /// チェック付きX方向実行フラグ
        ///</summary>
        public CheckBool CheckXDirExecuteFlag
        {
            get { return moCheckXDirExecuteFlag; }
        }
        /// <summary>
        /// X方向実行フラグ
        ///</summary> 
        [XmlElement(ElementName = "XDirExecuteFlag")]
        public bool XDirExecuteFlag
        {
            get { return moCheckXDirExecuteFlag.Data; }
            set { moCheckXDirExecuteFlag.Data = value; }
        }
        /// <summary>
        /// X starts enabled while Z and center adjustment start disabled, so a new instance has
        /// only the X-direction flag set.
        /// </summary>
        [NonSerialized]
        private readonly CheckBool moCheckXDirExecuteFlag
             = new CheckBool(true);

        /// <summary>
        /// チェック付きZ方向実行フラグ
        ///</summary>
        public CheckBool CheckZDirExecuteFlag
        {
            get { return moCheckZDirExecuteFlag; }
        }
        /// <summary>
        /// Z軸方向実行フラグ　trueで実行
        ///</summary>
        [XmlElement(ElementName = "ZDirExecuteFlag")]
        public bool ZDirExecuteFlag
        {
            get { return moCheckZDirExecuteFlag.Data; }
            set { moCheckZDirExecuteFlag.Data = value; }
        }
        [NonSerialized]
        private readonly CheckBool moCheckZDirExecuteFlag
             = new CheckBool(false);

        /// <summary>
        /// チェック付き中心補正方向実行フラグ
        ///</summary>
        public CheckBool CheckCenterAdjustExecuteFlag
        {
            get { return moCheckCenterAdjustExecuteFlag; }
        }
        /// <summary>
        /// 中心補正方向実行フラグ　trueで実行
        ///</summary>
        [XmlElement(ElementName = "CenterAdjustExecuteFlag")]
        public bool CenterAdjustExecuteFlag
        {
            get { return moCheckCenterAdjustExecuteFlag.Data; }
            set { moCheckCenterAdjustExecuteFlag.Data = value; }
        }
        [NonSerialized]
        private readonly CheckBool moCheckCenterAdjustExecuteFlag
             = new CheckBool(false);
        /********************************************/
        /// <summary>
        /// チェック付き判定長さ
        ///</summary> 
        public CheckDoubleContAna CheckJudgeLength
        {
            get { return moCheckJudgeLength; }
        }
        /// <summary>
        /// 判定長さ
        ///</summary> 
        [XmlElement(ElementName = "JudgeLength")]
        public double JudgeLength
        {
            get { return moCheckJudgeLength.Data; }
            set { moCheckJudgeLength.Data = value; }
        }
        /// <summary>
        /// Judge length starts at 1 in a Greater0ToPlusLimit dimension wrapper, unlike the 5000
        /// defaults used for lengths in LeadAngleProjectionCond.
        /// </summary>
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckJudgeLength
             = new CheckDoubleDimensionGreater0ToPlusLimit(1);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParallelTransferCond()
        {
        }
        /// <summary>
        /// 数値チェック
        /// </summary>
        public void CheckData()
        {
        }
        /// <summary>
        /// コンテナのパラメータをコピーする
        /// </summary>
        /// <param name="obj">コピー元</param>
        public void Copy(ParallelTransferCond obj)
        {
            // All four values are copied through their setters, so this instance keeps its own
            // wrappers, distinct from the source's. obj must not be null, and copying order does
            // not matter because the values are independent.
            XDirExecuteFlag = obj.XDirExecuteFlag;
            ZDirExecuteFlag = obj.ZDirExecuteFlag;
            CenterAdjustExecuteFlag = obj.CenterAdjustExecuteFlag;
            JudgeLength = obj.JudgeLength;
        }
    }
}
