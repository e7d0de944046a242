/*
 * Holds two serializable flags for the measured-data collation item: whether the CAD design list
 * frame is shown and whether the CAD information list frame is shown. Each flag lives in a
 * readonly CheckBool excluded from serialization, and a matching bool property reads and writes
 * through it under its own XML element name. Copy moves both values across and does not replace
 * the CheckBool objects.
 */
using System;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ContMeasureData
{
    /// <summary>
    /// 照合⇒実測データ（実測項目）
    /// </summary>
    [Serializable]
    public class ContMeasureDataCond
    {
        /// <summary>
        /// 実測データ
        ///  CAD設計一覧表表示 チェックボックス
        /// </summary>
        public CheckBool CheckContAnaFrame
        {
            get { return moCheckContAnaFrame; }
        }

        /// <summary>
        /// Readonly, so the object returned by CheckContAnaFrame stays the same for this instance's
        /// life.
        /// </summary>
        [System.NonSerialized]
        private readonly CheckBool moCheckContAnaFrame = new CheckBool(false);


        /// <summary>
        /// 実測データ⇒CAD設計一覧表表示
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ContAnaFrame")]
        public bool ContAnaFrame
        {
            get { return moCheckContAnaFrame.Data; }
            set { moCheckContAnaFrame.Data = value; }
        }

        /// <summary>
        /// 実測データ
        ///  CAD情報一覧表表示 チェックボックス
        /// </summary>
        public CheckBool CheckMeasureInfoFrame
        {
            get { return moCheckMeasureInfoFrame; }
        }

        /// <summary>
        /// Same pattern as the first flag, and just as separate: changing one flag never touches
        /// the other.
        /// </summary>
        [System.NonSerialized]
        private readonly CheckBool moCheckMeasureInfoFrame = new CheckBool(false);


        /// <summary>
        /// 実測データ⇒CAD情報一覧表表示
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "MeasureInfoFrame")]
        public bool MeasureInfoFrame
        {
            get { return moCheckMeasureInfoFrame.Data; }
            set { moCheckMeasureInfoFrame.Data = value; }
        }

        /// <summary>
        /// 照合⇒実測データ（実測項目）
        /// </summary>
        public ContMeasureDataCond()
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
        public void Copy(ContMeasureDataCond obj)
        {
            // Both flags must be copied here; a flag added to this class later is not copied
            // unless it is also added to Copy.
            this.ContAnaFrame = obj.ContAnaFrame;
            this.MeasureInfoFrame = obj.MeasureInfoFrame;
        }
    }
}
