/*
 * Holds one on/off display condition whose value is kept in a CheckBool that starts as false.
 * DisplayFlag reads and writes that CheckBool's Data, so XML serialization and callers of
 * CheckDisplayFlag always see the same value.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DisplayCondStyle
{
    /// <summary>
    /// 表示条件の値を表現するクラス
    /// </summary>
    [Serializable]
    public class DisplayCond
    {
        /// <summary>
        /// 表示条件
        /// </summary>
        public CheckBool CheckDisplayFlag
        {
            get { return this.moCheckDisplayFlag; }
        }

        /// <summary> 表示条件 </summary>
        [NonSerialized]
        private readonly CheckBool moCheckDisplayFlag = new CheckBool(false);
        /// <summary>
        /// 表示条件
        /// </summary>
        [XmlElement(ElementName = "DisplayFlag")]
        public bool DisplayFlag { get { return this.CheckDisplayFlag.Data; } set { this.CheckDisplayFlag.Data = value; } }

        /// <summary>
		/// コンストラクタ
		/// </summary>
		public DisplayCond()
		{
		}

        /// <summary>
        /// メンバのチェック
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// メンバの値を他インスタンスからコピー
        /// </summary>
        /// <param name="obj">コピーするインスタンス</param>
        public void Copy(DisplayCond obj)
        {
            // Copies the value, not the CheckBool itself, so each instance keeps its own checker
            // and any reference handed out by CheckDisplayFlag stays live; a null obj throws
            // NullReferenceException.
            this.DisplayFlag = obj.DisplayFlag;
        }
    }
}
