/*
 * Holds the design-value import button setting: whether the CAD design list frame is shown. The
 * flag lives in a CheckBool excluded from serialization, and the ContAnaFrame bool property reads
 * and writes through it, so only the plain value is written to XML.
 */
using System;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ContImportData
{
    /// <summary>
    /// 設計値インポートボタン設定
    /// </summary>
    [Serializable]
    public class ContImportDataCond
    {
        /// <summary>
        /// CAD設計一覧表表示 チェックボックス
        /// </summary>
        public CheckBool CheckContAnaFrame
        {
            get { return moCheckContAnaFrame; }
        }

        /// <summary>
        /// Readonly, so CheckContAnaFrame always hands out the same object for this instance.
        /// </summary>
        [System.NonSerialized]
        private readonly CheckBool moCheckContAnaFrame = new CheckBool(false);

        /// <summary>
        /// CAD設計一覧表表示
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName="ContAnaFrame")]
        public bool ContAnaFrame
        {
            get { return moCheckContAnaFrame.Data; }
            set { moCheckContAnaFrame.Data = value; }
        }

        /// <summary>
        /// 設計値インポートボタン設定
        /// </summary>
        public ContImportDataCond()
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
        public void Copy(ContImportDataCond obj)
        {
            // Copies only the bool value; this object keeps its own CheckBool.
            this.ContAnaFrame = obj.ContAnaFrame;
        }
    }
}
