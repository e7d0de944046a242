/*
 * Holds a single length-unit choice, MM or Inch, defaulting to MM. The choice is kept in a check
 * wrapper and exposed as the serializable Type property, and Copy transfers it from another
 * instance.
 */
using Brasanor.Selrazo.Attributes;
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LengthUnit
{
    [Serializable]
    public class LengthUnitCond
    {
        /******************************************/
        /// <summary>
        /// チェック付き長さ単位タイプ
        /// </summary>
        public CheckEnum<E_LengthUnitType> CheckType
        {
            get { return moCheckType; }
        }
        /// <summary>
        /// 長さ単位タイプ
        /// </summary>
        [XmlElement(Namespace = "LengthUnitCond", ElementName = "Type")]
        public E_LengthUnitType Type
        {
            get { return moCheckType.Data; }
            set { moCheckType.Data = value; }
        }
        /// <summary>
        /// Excluded from binary serialization, since XML gets the value through Type. That element
        /// is written in the LengthUnitCond namespace, which sets it apart from the Type element
        /// ProjectionMethodCond writes under its own namespace.
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_LengthUnitType> moCheckType
             = new CheckEnum<E_LengthUnitType>(E_LengthUnitType.MM);

        /// <summary>
        /// 長さ単位タイプ(列挙型)
        /// </summary>
        public enum E_LengthUnitType
        {
            /// <summary>                    
            /// 長さ単位：MM                    
            /// </summary>                   
            [EnumResKey("MM", "Res_MM")]
            MM,
            /// <summary>                    
            /// 長さ単位：インチ                    
            /// </summary>                   
            [EnumResKey("Inch", "Res_Inch")]
            Inch,
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LengthUnitCond()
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
        public void Copy(LengthUnitCond obj)
        {
            // Goes through the setter, so only the wrapper's Data changes and each instance keeps
            // its own wrapper. obj must not be null.
            Type = obj.Type;
        }
    }
}
