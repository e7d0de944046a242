/*
 * Holds an item label made of a resource key fixed at construction, a label string and a counter.
 * LabelName and Counter keep their values in checker objects that are exposed through
 * CheckLabelName and CheckCounter, while the resource key is a plain readonly string. The
 * two-argument constructor sets both the key and the label, and the parameterless one leaves the
 * key null. Copy moves only the label and the counter.
 */
using System;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using CheckValue = Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LabelName
{
    /// <summary>
    /// 項目名条件のクラス
    /// </summary>
    [Serializable]
    public class LabelNameCond
    {
        /// <summary>
        /// 項目名文字列のリソースキーを返す
        /// </summary>
        /// <value>项目名符号串的资源代码</value>
        [System.Xml.Serialization.XmlElement(ElementName = "ResKey")]
        public string ResKey
        {
            // There is no setter and the backing field is readonly, so the key can only come from
            // the two-argument constructor and is null otherwise.
            get { return msResKey; }
        }

        /// <summary>
        /// 項目名文字列チェッククラスを取得します。
        /// </summary>
        /// <value>項目名文字列チェッククラス</value>
        public CheckValue.CheckString CheckLabelName
        {
            get { return moCheckLabelName; }
        }
        /// <summary>
        /// 項目名文字列を取得または設定します。
        /// </summary>
        /// <value>項目名文字列</value>
        [System.Xml.Serialization.XmlElement(ElementName = "LabelName")]
        public string LabelName
        {
            // The label's checker is a CheckStringRestrictSpace built with "Label", 1 and 50, and
            // the setter hands the string to it.
            get { return moCheckLabelName.Data; }
            set { moCheckLabelName.Data = value; }
        }

        /// <summary>
        /// 項目名カウンタチェッククラスを取得します。
        /// </summary>
        /// <value>項目名カウンタチェッククラス</value>
        public Tims.SysCond.CheckValue.CheckInt CheckCounter
        {
            get { return moCheckCounter; }
        }
        /// <summary>
        /// 項目名カウンタを取得または設定します。
        /// </summary>
        /// <value>項目名カウンタ</value>
        [System.Xml.Serialization.XmlElement(ElementName = "Counter")]
        public int Counter
        {
            // The counter's checker is built with the arguments 1, 1, 1000 and null.
            get { return moCheckCounter.Data; }
            set { moCheckCounter.Data = value; }
        }

        /// <summary>項目名文字列チェッククラス</summary>
        [NonSerialized]
        private readonly Tims.SysCond.CheckValue.CheckString moCheckLabelName
                                          = new Tims.SysCond.CheckValue.CheckStringRestrictSpace("Label", 1, 50);
        /// <summary>項目名カウンタチェッククラス</summary>
        [NonSerialized]
        private readonly Tims.SysCond.CheckValue.CheckInt moCheckCounter
                                          = new CheckValue.CheckInt(1, 1, 1000, null);
        private readonly string msResKey;

        /// <summary>
        /// Initializes a new instance of the <see cref="LabelNameCond"/> class.
        /// </summary>
        public LabelNameCond()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelNameCond"/> class.
        /// </summary>
        /// <param name="reskey">The reskey.</param>
        /// <param name="labelname">The labelname.</param>
        public LabelNameCond(string reskey, string labelname)
        {
            // The key is stored directly, but the label goes through the LabelName setter and so
            // through its checker. Counter is left at the checker's starting state.
            this.msResKey = reskey;

            LabelName = labelname;
        }

        public void CheckData()
        {
        }

        /// <summary>
        /// データのコピー
        /// </summary>
        public void Copy(LabelNameCond obj)
        {
            // ResKey is not copied because its readonly field can only be set in a constructor, so
            // the target keeps its own key.
            LabelName = obj.LabelName;
            Counter   = obj.Counter;
        }
    }
}
