/*
 * Holds one grid reference choice, work-based or display/recording-paper-based, in a CheckEnum
 * checker that starts at DisplayStandard. The Type property reads and writes the checker's Data
 * and is saved as a Type element in the GridStandardCond XML namespace, and Copy moves the choice
 * from one instance to another.
 */
using System;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.GridStandard
{
    /// <summary>
    /// グリッド（標準）条件クラス
    /// </summary>
    [Serializable]
    public class GridStandardCond
    {
        /// <summary>基準のチェッククラス</summary>
        public CheckEnum<E_GridType> CheckType
        {
            get { return moCheckType; }
        }
        /// <summary>基準</summary>
        [System.Xml.Serialization.XmlElement(Namespace = "GridStandardCond", ElementName = "Type")]
        public E_GridType Type
        {
            get { return moCheckType.Data; }
            // The setter writes straight into the checker, so CheckType.Data and Type always
            // agree.
            set { moCheckType.Data = value; }
        }

        /// <summary>条件の値を保持するオブジェクト生成</summary>
        [field: NonSerialized]
        readonly CheckEnum<E_GridType> moCheckType = new CheckEnum<E_GridType>(E_GridType.DisplayStandard);

        /// <summary>基準</summary>
        public enum E_GridType
        {
            /// <summary>ワーク基準</summary>
            [EnumResKey("ワーク基準", "Res_WorkStandard")]
            WorkStandard    = 0,
            /// <summary>画面／記録紙基準</summary>
            [EnumResKey("画面/記録紙基準", "Res_DisplayStandard")]
            DisplayStandard = 1
        }

        /// <summary>コンストラクタ</summary>
        public GridStandardCond()
        {
        }

        /// <summary>値のチェック</summary>
        public void CheckData()
        {
        }

        /// <summary>引数で参照される条件をこのインスタンスにコピーする。</summary>
        /// <param name="obj">コピー元の条件クラスインスタンス</param>
        public void Copy(GridStandardCond obj)
        {
            // Only Type is copied. The target keeps its own checker and just takes the source's
            // enum value.
            Type = obj.Type;
        }
    }
}
