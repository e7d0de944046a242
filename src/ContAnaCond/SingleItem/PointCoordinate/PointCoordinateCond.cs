/*
 * Holds which coordinate axis, X or Z, a point coordinate condition refers to, kept in a CheckEnum
 * wrapper that Type reads and writes and that XML serialization writes as the Type element. Copy
 * moves that value from another instance into this one.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PointCoordinate
{
    /// <summary>
    /// 点座標条件のDataObject
    /// </summary>
    [Serializable]
    public class PointCoordinateCond
    {
        #region E_CoordinateType
        /// <summary>
        /// 座標の種類
        /// </summary>
        public enum E_CoordinateType
        {
            /// <summary>
            /// X座標
            /// </summary>
            [EnumResKey(@"X", "Res_X")]
            X,

            /// <summary>
            /// Z座標
            /// </summary>
            [EnumResKey(@"Z", "Res_Z")]
            Z,
        }
        #endregion

        #region CheckValue
        /// <summary>
        /// 座標の種類
        /// </summary>
        public CheckEnum<E_CoordinateType> CheckType
        {
            // Returns the wrapper itself, so edits made through it are seen by Type and the
            // reverse.
            get { return this.moCheckType; }
        }

        /// <summary>
        /// 座標の種類
        /// </summary>
        [XmlElement(Namespace = @"PointCoordinateCond", ElementName = "Type")]
        public E_CoordinateType Type
        {
            get { return this.moCheckType.Data; }
            set { this.moCheckType.Data = value; }
        }
        #endregion

        #region NonSerialized
        /// <summary>
        /// Readonly, so one wrapper serves the instance for its whole life; it starts with X, which
        /// makes X the axis of a new instance.
        /// </summary>
        [NonSerialized]
        private readonly CheckEnum<E_CoordinateType> moCheckType = new CheckEnum<E_CoordinateType>(E_CoordinateType.X);
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PointCoordinateCond()
        {
        }

        /// <summary>
        /// データの整合性をチェックする
        /// 失敗した場合、チェック結果オブジェクトに詳細情報が格納される
        /// </summary>
        public void CheckData()
        {

        }

        /// <summary>
        /// PointCoordinateCondをコピーする
        /// </summary>
        /// <param name="obj">コピー元</param>
        public void Copy(PointCoordinateCond obj)
        {
            // Only the axis value is copied; each instance keeps its own wrapper, and a null
            // source throws NullReferenceException here.
            this.Type = obj.Type;
        }

    }
}
