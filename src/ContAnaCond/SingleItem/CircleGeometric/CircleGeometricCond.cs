/*
 * Holds a single analysis setting, the circle kind from E_CircleType, inside a CheckEnum wrapper
 * whose Data is read and written only through the Type property. The wrapper is created once per
 * instance and is never replaced. So Copy moves just the enum value between two instances, and
 * RecalcCondCheck compares just that value. A newly constructed instance starts at Circle until
 * Type is assigned, either by code or by XML deserialization.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CircleGeometric
{
    //------------------------------------------------------------------------------
    /// <summary>
    /// 解析条件：真円条件
    /// </summary>
    //------------------------------------------------------------------------------
    [Serializable]
    public class CircleGeometricCond
    {
        #region フィールド
        /// <summary>真円条件　種別 </summary>
        [NonSerialized]
        readonly CheckEnum<E_CircleType> moCheckType = new CheckEnum<E_CircleType>(E_CircleType.Circle);
        #endregion
    
        #region プロパティ
        /// <summary>
        /// チェック値：真円条件　種別
        /// </summary>
        public CheckEnum<E_CircleType> CheckType { get { return this.moCheckType; } }

        /// <summary>
        /// 真円条件　種別
        /// </summary>
        [XmlElement(Namespace = "CircleGeometricCond", ElementName = "Type")]
        public E_CircleType Type
        {
            // XmlSerializer writes enum values by member name, so renaming a member of
            // E_CircleType stops XML saved earlier from reading back.
            get { return this.moCheckType.Data; }
            // When the XML has no Type element in the CircleGeometricCond namespace, this setter
            // is not called and the value stays at Circle from the field initializer.
            set { this.moCheckType.Data = value; }
        }
        #endregion

        #region メソッド
        //------------------------------------------------------------------------------
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        //------------------------------------------------------------------------------
        public CircleGeometricCond()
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
        public void Copy(CircleGeometricCond obj)
        {
            // obj is read before anything is written, so a null obj throws and leaves this
            // instance unchanged. Assigning through the setter keeps this instance's own wrapper
            // and overwrites only its Data.
            Type = obj.Type;
        }

        /// <summary>再計算要求判定</summary>
        /// <param name="obj">比較オブジェクト</param>
        /// <returns>再計算要求判定</returns>
        public bool RecalcCondCheck(CircleGeometricCond obj)
        {
            // The circle kind is the only input here that asks for recalculation. For example,
            // Circle against MinCircumscribedCircle returns true, and MaxInscribedCircle against
            // MaxInscribedCircle returns false.
            if (Type != obj.Type)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region 列挙型
        /// <summary>
        /// 真円条件　種別
        /// </summary>
        public enum E_CircleType
        {
            /// <summary>
            /// The explicit values 0, 1 and 2 pin each member's number, so casts from stored
            /// integers keep their meaning even if the members are reordered.
            /// </summary>
            [EnumResKey("円", "Res_Circle")]
            Circle = 0,
            [EnumResKey("最大内接円", "Res_MaxInscribedCircle")]
            MaxInscribedCircle = 1,
            [EnumResKey("最小外接円", "Res_MinCircumscribedCircle")]
            MinCircumscribedCircle = 2,
        }
        #endregion
    }
}
