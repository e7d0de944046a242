/*
 * Holds the line kind, InfiniteLine or LineSegment, in a CheckEnum wrapper exposed through the
 * Type property for XML. Copy moves the kind from another instance. RecalcCondCheck answers false
 * whatever it is given, so the line kind never triggers recalculation through this class. A new
 * instance starts at InfiniteLine, and CheckData performs no checks.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineGeometric
{
    //------------------------------------------------------------------------------
    /// <summary>
    /// 解析条件：直線条件
    /// </summary>
    //------------------------------------------------------------------------------
    [Serializable]
    public class LineGeometricCond
    {
        #region フィールド
        /// <summary>解析条件：直線条件：種別 </summary>
        [NonSerialized]
        readonly CheckEnum<E_LineType> moCheckType = new CheckEnum<E_LineType>(E_LineType.InfiniteLine);
        #endregion

        #region プロパティ
        /// <summary>
        /// チェック値：直線条件　種別
        /// </summary>
        public CheckEnum<E_LineType> CheckType { get { return this.moCheckType; } }

        /// <summary>
        /// 直線条件　種別
        /// </summary>
        [XmlElement(Namespace = "LineGeometricCond", ElementName = "Type")]
        public E_LineType Type
        {
            // The LineGeometricCond namespace on the element keeps this Type apart from the
            // same-named Type elements of the other condition classes in the XML.
            get { return this.moCheckType.Data; }
            // The setter changes only the wrapper's Data. When the XML has no matching Type
            // element it is not called, and the value stays InfiniteLine.
            set { this.moCheckType.Data = value; }
        }
        #endregion

        #region メソッド
        //------------------------------------------------------------------------------
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        //------------------------------------------------------------------------------
        public LineGeometricCond()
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
        public void Copy(LineGeometricCond obj)
        {
            // A null obj throws before any change. The copy goes through the setter, so the
            // wrapper exposed by CheckType stays the same object.
            Type = obj.Type;
        }

        /// <summary>再計算要求判定 </summary>
        /// <param name="obj">比較オブジェクト</param>
        /// <returns>再計算要求判定</returns>
        public bool RecalcCondCheck(LineGeometricCond obj)
        {
            // obj is never read, so even a null argument returns false. For example, InfiniteLine
            // against LineSegment also gives false.
            return false;
        }
        #endregion

        #region 列挙型
        /// <summary>
        /// 直線条件　種別
        /// </summary>
        public enum E_LineType
        {
            /// <summary>
            /// Explicit values 0 and 1 keep integer casts stable, and XML stores the member names.
            /// </summary>
            [EnumResKey("無限直線", "Res_InfiniteLine")]
            InfiniteLine = 0,
            [EnumResKey("線分", "Res_LineSegment")]
            LineSegment = 1,
        }
        #endregion
    }
}
