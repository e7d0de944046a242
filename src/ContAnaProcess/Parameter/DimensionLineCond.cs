/*
 * Holds the text placed before and after a dimension-line value, each kept in its own CheckString
 * that starts empty. The public string properties forward to those CheckString objects, so XML
 * serialization writes AdditionFront and AdditionBack while the checker objects stay out of the
 * output. Copy and Clone duplicate only the two strings.
 */
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter
{
    /// <summary>
    /// 寸法線条件クラス
    /// </summary>
    [Serializable]
    public class DimensionLineCond
    {
        /// <summary> 前文字列条件 </summary>
        [NonSerialized] 
        private readonly CheckString moCheckAdditionFront = new CheckString("", 0, 50);

        /// <summary>
        /// 前文字列条件
        /// </summary>
        public CheckString CheckAdditionFront
        {
            get { return this.moCheckAdditionFront; }
        }

        /// <summary>
        /// 前文字列
        /// </summary>
        [XmlElement(ElementName = "AdditionFront")]
        public string AdditionFront
        {
            // Reads straight through to the checker, so a value set through
            // CheckAdditionFront.Data shows up here and in the XML.
            get { return this.CheckAdditionFront.Data; }
            set { this.CheckAdditionFront.Data = value; }
        }

        /// <summary> 後文字列条件 </summary>
        [NonSerialized] 
        private readonly CheckString moCheckAdditionBack = new CheckString("", 0, 50);

        /// <summary>
        /// 後文字列条件
        /// </summary>
        public CheckString CheckAdditionBack
        {
            get { return this.moCheckAdditionBack; }
        }

        /// <summary>
        /// 後文字列
        /// </summary>
        [XmlElement(ElementName = "AdditionBack")]
        public string AdditionBack
        {
            get { return this.CheckAdditionBack.Data; }
            set { this.CheckAdditionBack.Data = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DimensionLineCond(){}

        /// <summary>
        /// メンバを指定したインスタンスからコピーします。
        /// </summary>
        /// <param name="obj">Copy元のインスタンス</param>
        public void Copy(DimensionLineCond obj)
        {
            // Assigns through the setters, so the target keeps its own CheckString objects;
            // strings are immutable, so sharing them is harmless.
            this.AdditionFront = obj.AdditionFront;
            this.AdditionBack = obj.AdditionBack;
        }

        /// <summary>
        /// Checkメソッド
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// Cloneメソッド
        /// </summary>
        /// <returns>複製したDimensionLineCondインスタンス</returns>
        public DimensionLineCond Clone()
        {
            // The fresh instance first gets empty strings from its field initialisers, and Copy
            // then overwrites both, so the clone matches this one while later changes to it leave
            // the original untouched.
            DimensionLineCond xoDimensionLineCond = new DimensionLineCond();
            xoDimensionLineCond.Copy(this);
            return xoDimensionLineCond;
        }
    }
}
