/*
 * Holds one serializable setting for the collation file tab: whether the CAD design list frame is
 * shown. The flag lives in a CheckBool that is excluded from serialization, and the ContAnaFrame
 * bool property reads and writes through it, so only the plain value goes to XML.
 */
using System;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ContCollationData
{
    /// <summary>
    /// 照合⇒ファイルタブ（ファイル項目）
    /// </summary>
    [Serializable]
    public class ContCollationDataCond
    {
        /// <summary>
        /// ファイルデータ
        ///  CAD設計一覧表表示 チェックボックス
        /// </summary>
        public CheckBool CheckContAnaFrame
        {
            get { return moCheckContAnaFrame; }
        }

        /// <summary>
        /// Readonly, so CheckContAnaFrame returns the same object for this instance's whole life.
        /// </summary>
        [System.NonSerialized]
        private readonly CheckBool moCheckContAnaFrame = new CheckBool(false);


        /// <summary>
        /// ファイルデータ
        ///  CAD設計一覧表表示
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ContAnaFrame")]
        public bool ContAnaFrame
        {
            get { return moCheckContAnaFrame.Data; }
            set { moCheckContAnaFrame.Data = value; }
        }

        /// <summary>
        /// 照合⇒ファイルタブ（ファイル項目）
        /// </summary>
        public ContCollationDataCond()
        {
        }

        /// <summary>
        /// ボタンのデータが決められた範囲か
        /// </summary>
        public void CheckData()
        {
        }


        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="obj"></param>
        public void Copy(ContCollationDataCond obj)
        {
            // Copies through the bool property, so this object keeps its own CheckBool and takes
            // only the value.
            this.ContAnaFrame = obj.ContAnaFrame;
        }
    }
}
