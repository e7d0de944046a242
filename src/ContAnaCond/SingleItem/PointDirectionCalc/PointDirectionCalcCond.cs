/*
 * Holds the direction calculation choice, one of AutoDistinction, X or Z, in a CheckEnum wrapper
 * exposed through the Type property for XML. Copy moves the value from another instance, and
 * RecalcCondCheck reports true exactly when two instances hold different choices. A new instance
 * starts at AutoDistinction, and CheckData performs no checks.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PointDirectionCalc
{
    //------------------------------------------------------------------------------
    /// <summary>
    /// 解析条件：向き計算条件
    /// </summary>
    //------------------------------------------------------------------------------
    [Serializable]
    public class PointDirectionCalcCond
    {
        #region フィールド
        /// <summary>解析条件：向き計算条件：種別 </summary>
        [NonSerialized]
        readonly CheckEnum<E_DirectionType> moCheckType = new CheckEnum<E_DirectionType>(E_DirectionType.AutoDistinction);
        #endregion

        #region プロパティ
        /// <summary>
        /// チェック値：向き計算条件　種別
        /// </summary>
        public CheckEnum<E_DirectionType> CheckType { get { return this.moCheckType; } }

        /// <summary>
        /// 向き計算条件　種別
        /// </summary>
        [XmlElement(Namespace = "PointDirectionCalcCond", ElementName = "Type")]
        public E_DirectionType Type
        {
            // The PointDirectionCalcCond namespace on the element separates it from the other Type
            // elements that share that element name.
            get { return this.moCheckType.Data; }
            // Writes only the wrapper's Data. When the XML has no such element the value stays
            // AutoDistinction.
            set { this.moCheckType.Data = value; }
        }
        #endregion

        #region メソッド
        //------------------------------------------------------------------------------
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        //------------------------------------------------------------------------------
        public PointDirectionCalcCond()
        {

        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// 設定値確認
        /// </summary>
        //------------------------------------------------------------------------------
        public void CheckData()
        {

        }

        //------------------------------------------------------------------------------
        /// <summary>
        /// データコピー処理
        /// </summary>
        //------------------------------------------------------------------------------
        public void Copy(PointDirectionCalcCond obj)
        {
            // A null obj throws before this instance changes. The wrapper exposed by CheckType
            // remains the same object after the copy.
            Type = obj.Type;
        }

        /// <summary>再計算要求判定</summary>
        /// <param name="obj">比較オブジェクト</param>
        /// <returns>再計算要求判定</returns>
        public bool RecalcCondCheck(PointDirectionCalcCond obj)
        {
            // Any direction change needs recalculation. For example, AutoDistinction against X
            // returns true, and Z against Z returns false. A null obj throws here.
            if (Type != obj.Type)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region 列挙型
        /// <summary>
        /// 向き計算条件　種別
        /// </summary>
        public enum E_DirectionType
        {
            /// <summary>
            /// XML stores these member names, and the explicit values 0 to 2 fix their integer
            /// meaning for casts.
            /// </summary>
            [EnumResKey("自動判別", "Res_AutoDistinction")]
            AutoDistinction = 0,
            [EnumResKey("X", "Res_X")]
            X = 1,
            [EnumResKey("Z", "Res_Z")]
            Z = 2,
        }
        #endregion
    }
}
