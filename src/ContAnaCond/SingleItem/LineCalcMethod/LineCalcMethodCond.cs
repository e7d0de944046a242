/*
 * Holds the line calculation method, a choice between LeastSquare and MinimalZone, in a CheckEnum
 * wrapper exposed through the Type property for XML. Copy moves the chosen value from another
 * instance. RecalcCondCheck reports true exactly when the two methods differ. A new instance
 * starts at LeastSquare, and CheckData performs no checks.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineCalcMethod
{
    /// <summary>
    /// 解析条件：直線計算方法
    /// </summary>
    public class LineCalcMethodCond
    {
        #region フィールド
        /// <summary>解析条件：直線計算方法：種別 </summary>
        [NonSerialized]
        readonly CheckEnum<E_LineCalcType> moCheckType = new CheckEnum<E_LineCalcType>(E_LineCalcType.LeastSquare);
        #endregion

        #region プロパティ
        /// <summary>
        /// チェック値：直線計算方法　種別
        /// </summary>
        public CheckEnum<E_LineCalcType> CheckType { get { return this.moCheckType; } }

        /// <summary>
        /// 直線計算方法　種別
        /// </summary>
        [XmlElement(Namespace = "LineCalcMethodCond", ElementName = "Type")]
        public E_LineCalcType Type
        {
            // The element is written in the LineCalcMethodCond namespace, which keeps it apart
            // from the other condition classes that also use the element name Type.
            get { return this.moCheckType.Data; }
            // The setter writes the shared wrapper's Data, so a value set here is what
            // CheckType.Data returns afterward. If the element is missing when reading XML, the
            // value stays LeastSquare.
            set { this.moCheckType.Data = value; }
        }
        #endregion

        #region メソッド
        //------------------------------------------------------------------------------
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        //------------------------------------------------------------------------------
        public LineCalcMethodCond()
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
        public void Copy(LineCalcMethodCond obj)
        {
            // A null obj throws before this instance changes. Only the enum value is copied; the
            // wrapper object stays this instance's own.
            Type = obj.Type;
        }

        /// <summary>再計算要求判定</summary>
        /// <param name="obj">比較オブジェクト</param>
        /// <returns>再計算要求判定</returns>
        public bool RecalcCondCheck(LineCalcMethodCond obj)
        {
            // Any change of method needs recalculation. For example, LeastSquare against
            // MinimalZone returns true, and LeastSquare against LeastSquare returns false. A null
            // obj throws here.
            if (Type != obj.Type)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region 列挙型
        /// <summary>
        /// 直線計算方法　種別
        /// </summary>
        public enum E_LineCalcType
        {
            /// <summary>
            /// XmlSerializer stores the member name, such as LeastSquare, so renaming these members
            /// breaks reading earlier XML.
            /// </summary>
            [EnumResKey("最小二乗法", "Res_LeastSquare")]
            LeastSquare = 0,
            [EnumResKey("最小領域法", "Res_MinimalZone")]
            MinimalZone = 1,
        }
        #endregion
    }
}
