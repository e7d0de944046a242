/*
 * Holds one left-or-right reference choice in a CheckEnum checker that starts at Left. The Type
 * property reads and writes the checker's Data and is stored in XML as a Type element in the
 * DirectionNormalCond namespace, and Copy moves the choice from one instance to another.
 */
using System;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DirectionNormal
{
    /// <summary>
    /// 方位（標準）条件クラス
    /// </summary>
    [Serializable]
    public class DirectionNormalCond
    {
        /// <summary>基準のチェッククラス</summary>
        public CheckEnum<E_DirectionNormalType> CheckType
        {
            get { return moCheckType; }
        }
        /// <summary>基準</summary>
        [System.Xml.Serialization.XmlElement(Namespace = "DirectionNormalCond", ElementName = "Type")]
        public E_DirectionNormalType Type
        {
            get { return moCheckType.Data; }
            // The setter passes the value straight into the checker, so CheckType.Data and Type
            // always report the same choice.
            set { moCheckType.Data = value; }
        }

        /// <summary>条件の値を保持するオブジェクト生成</summary>
        [field: NonSerialized]
        readonly CheckEnum<E_DirectionNormalType> moCheckType = new CheckEnum<E_DirectionNormalType>(E_DirectionNormalType.Left);

        /// <summary>基準</summary>
        public enum E_DirectionNormalType
        {
            /// <summary>左</summary>
            [EnumResKey("左", "Res_Left")]
            Left,
            /// <summary>右</summary>
            [EnumResKey("右", "Res_Right")]
            Right
        }

        /// <summary>コンストラクタ</summary>
        public DirectionNormalCond()
        {
        }

        /// <summary>値のチェック</summary>
        public void CheckData()
        {
        }

        /// <summary>引数で参照される条件をこのインスタンスにコピーする。</summary>
        /// <param name="obj">コピー元の条件クラスインスタンス</param>
        public void Copy(DirectionNormalCond obj)
        {
            // Only the single Type value is copied. The target keeps its own checker object and
            // just takes the source's enum value.
            Type = obj.Type;
        }
    }
}
