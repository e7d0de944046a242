/*
 * Holds a cursor-origin setting for XML serialization: an active flag and an origin point. The
 * flag is kept in a CheckBool wrapper that starts false, and the point is a SerializablePoint2d.
 * Copy writes another instance's values into this object's existing members, and Clone builds a
 * fresh instance and calls Copy on it.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData
{
    /// <summary>
    /// The XML serializer sees only the public Active and CursorOriginPoint properties. The backing
    /// fields are marked NonSerialized.
    /// </summary>
    [Serializable]
    public class CursorOriginPointData
    {
        /// <summary>
        /// 有効フラグ
        /// </summary>
        [XmlElement( "Active" )]
        public bool Active
        {
            get
            {
                // Reads and writes go through the CheckBool wrapper, not through a plain bool
                // field.
                return moActive.Data;
            }
            set
            {
                moActive.Data = value;
            }
        }
        /// <summary>
        /// The wrapper is readonly and created with false, so Active starts false and this field is
        /// never replaced.
        /// </summary>
        [NonSerialized]
        private readonly CheckBool moActive = new CheckBool( false );

        /// <summary>
        /// 原点座標
        /// </summary>
        [XmlElement( "CursorOriginPoint" )]
        public SerializablePoint2d CursorOriginPoint
        {
            get { return moCursorOriginPoint; }
            set { moCursorOriginPoint = value; }
        }
        /// <summary>
        /// Starts as a new SerializablePoint2d, so the point is non-null after construction.
        /// </summary>
        [NonSerialized]
        private SerializablePoint2d moCursorOriginPoint = new SerializablePoint2d();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CursorOriginPointData()
        {

        }

        /// <summary>
        /// データをチェックする。
        /// </summary>
        public void CheckData()
        {
        }

        /// <summary>
        /// データをコピーする。
        /// </summary>
        /// <param name="oCursorOriginPointData"></param>
        public void Copy( CursorOriginPointData oCursorOriginPointData )
        {
            // Active is set through the property, which writes into this object's own CheckBool.
            this.Active = oCursorOriginPointData.Active;
            // Copies the source point's values into this object's existing point instead of
            // sharing the source's point object.
            this.moCursorOriginPoint.Copy( oCursorOriginPointData.moCursorOriginPoint );
        }

        /// <summary>
        /// クローンを作成する
        /// </summary>
        /// <returns></returns>
        public CursorOriginPointData Clone()
        {
            // The clone starts from the constructor defaults, and Copy then overwrites both
            // members.
            CursorOriginPointData oClone = new CursorOriginPointData();
            oClone.Copy(this);
            return oClone;
        }
    }
}
