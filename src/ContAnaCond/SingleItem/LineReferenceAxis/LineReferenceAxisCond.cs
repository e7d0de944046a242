/*
 * Keeps the line reference axis choice, one of AutoDistinction, X or Z, in a CheckEnum wrapper
 * exposed as Type. It also maintains a process-wide default instance, Default. NewDefault hands
 * out independent clones of Default, and SaveDefault overwrites Default with the current
 * instance's value. Because of that, the order of SaveDefault and NewDefault calls decides which
 * value new conditions start from. Copy, Clone and RecalcCondCheck all work only on the single
 * enum value.
 */
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LineReferenceAxis
{
    using System;
    using System.Xml.Serialization;

    //------------------------------------------------------------------------------
    /// <summary>
    /// 解析条件：直線基準軸条件
    /// </summary>
    //------------------------------------------------------------------------------
    [Serializable]
    public class LineReferenceAxisCond
    {
        /// <summary>
        /// 既定値
        /// </summary>
        static readonly LineReferenceAxisCond Default = new LineReferenceAxisCond();

        /// <summary>解析条件：直線基準軸条件：種別 </summary>
        [NonSerialized]
        readonly CheckEnum<E_LineReferenceAxisType> moCheckType = new CheckEnum<E_LineReferenceAxisType>(E_LineReferenceAxisType.AutoDistinction);

        /// <summary>
        /// チェック値：直線基準軸条件　種別
        /// </summary>
        public CheckEnum<E_LineReferenceAxisType> CheckType { get { return this.moCheckType; } }

        /// <summary>
        /// 直線基準軸条件　種別
        /// </summary>
        [XmlElement(Namespace = "LineReferenceAxisCond", ElementName = "Type")]
        public E_LineReferenceAxisType Type
        {
            // The element is written in the LineReferenceAxisCond namespace so it stays distinct
            // from the other Type elements.
            get { return this.moCheckType.Data; }
            // With no Type element in the XML this setter is skipped, and the value stays
            // AutoDistinction.
            set { this.moCheckType.Data = value; }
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
        public void Copy(LineReferenceAxisCond obj)
        {
            // A null obj throws before any change. Only the value is copied, and each instance
            // keeps its own wrapper.
            Type = obj.Type;
        }

        /// <summary>再計算要求判定</summary>
        /// <param name="obj">比較オブジェクト</param>
        /// <returns>再計算要求判定</returns>
        public bool RecalcCondCheck(LineReferenceAxisCond obj)
        {
            // Any axis change needs recalculation. For example, X against Z returns true, and
            // AutoDistinction against AutoDistinction returns false.
            if (Type != obj.Type)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 同じ設定値を持つ複製を返します。
        /// </summary>
        /// <returns>複製が返されます。</returns>
        public LineReferenceAxisCond Clone()
        {
            // The new instance starts at AutoDistinction and is then overwritten from this
            // instance. The clone shares no wrapper with the source, so later changes to either
            // one stay separate.
            var clone = new LineReferenceAxisCond();

            clone.Copy(this);

            return clone;
        }

        /// <summary>
        /// 既定値を返します。
        /// </summary>
        /// <returns>既定値が返されます。</returns>
        public static LineReferenceAxisCond NewDefault()
        {
            // Cloning means a caller editing the result cannot alter Default. For example, after
            // SaveDefault on an instance set to Z, every later NewDefault returns a fresh instance
            // holding Z.
            return Default.Clone();
        }

        /// <summary>
        /// 現在の設定値を既定値として保存します。
        /// </summary>
        public void SaveDefault()
        {
            // Default is shared by the whole process, so this changes the starting value for every
            // later NewDefault call. This instance stays independent of Default afterward.
            Default.Copy(this);
        }

        /// <summary>
        /// 直線基準軸条件　種別
        /// </summary>
        public enum E_LineReferenceAxisType
        {
            [EnumResKey("自動判別", "Res_AutoDistinction")]
            AutoDistinction = 0,
            [EnumResKey("X", "Res_X")]
            X = 1,
            [EnumResKey("Z", "Res_Z")]
            Z = 2,
        }
    }
}
