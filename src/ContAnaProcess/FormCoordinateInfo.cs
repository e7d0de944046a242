/*
 * Holds a fixed block of eleven 2D coordinate entries for a form and keeps those same entry
 * objects for the life of the instance. The constructor creates all eleven entries up front. XML
 * serialization, copying and cloning then work by writing values into the existing entries by
 * index, instead of swapping in new ones. Reading through either property returns the live
 * collection. CheckData passes validation on to each entry in turn.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess
{
    /// <summary>
    /// フォーム座標情報クラス
    /// </summary>
    [Serializable]
    public class FormCoordinateInfo
    {
        //--- 定数定義    ---------------------------------------------------------------------
        //--- メンバ変数  ---------------------------------------------------------------------
        #region publicプロパティ
        /// <summary>
        /// 座標情報
        /// </summary>
        [XmlElement(ElementName = "CoordinateInfoList")]
        public SerializableCollection<SerializableCoord2dInfo>
                SerializeOnly_CoordinateInfoList
        {
            // Serialization reads this live collection directly, so whatever the entries hold at
            // that moment is what gets written out.
            get { return this.moCoordinateInfoList; }
            // The setter never replaces the field. The eleven objects created by the constructor
            // stay in place and only their values change.
            set
            {
                // Positions line up one to one. For example, an incoming collection of 11 entries
                // fills slots 0 to 10. The loop requires the incoming count to be no larger than
                // the count already held here.
                for (int i = 0; i < value.Count; ++i)
                {
                    // The value is copied into the existing entry at the same index, so any
                    // outside reference to an entry keeps seeing current data.
                    this.moCoordinateInfoList[i].Copy(value[i]);
                }
            }
        }
        /// <summary>
        /// 座標情報
        /// </summary>
        [XmlIgnore]
        public SerializableCollection<SerializableCoord2dInfo> CoordinateInfoList
        {
            // Read-only accessor that is ignored by XML serialization. Code that changes entries
            // goes through this property rather than the serializer-facing one.
            get { return moCoordinateInfoList; }
        }
        #endregion

        /// <summary>
        /// 座標情報
        /// </summary>
        private SerializableCollection<SerializableCoord2dInfo>
            moCoordinateInfoList = new SerializableCollection<SerializableCoord2dInfo>();

        //--- メンバ関数  ---------------------------------------------------------------------
        #region コンストラクタ、初期化関数
        /// <summary>
        /// FormCorrdinateInfoコンストラクタ
        /// </summary>
        public FormCoordinateInfo()
        {
            // `i <= 10` runs for i = 0 through 10, which creates 11 entries. Copy below depends on
            // exactly this range existing.
            for (int i = 0; i <= 10; i++)
            {
                this.CoordinateInfoList.Add(new SerializableCoord2dInfo());
            }
        }
        #endregion

        #region publicメソッド
        /// <summary>
        /// フォーム座標情報のチェック
        /// </summary>
        public void CheckData()
        {
            // Validation is not done here. Each entry checks its own values.
            foreach (SerializableCoord2dInfo oSerializableCoord2dInfo in CoordinateInfoList)
            {
                oSerializableCoord2dInfo.CheckData();
            }
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="oFormCoordinateInfo">コピー対象</param>
        public void Copy(FormCoordinateInfo oFormCoordinateInfo)
        {
            // Walks indices 0 to 10. Both this instance and the source must hold at least 11
            // entries, which holds for any instance built by the constructor.
            for (int i = 0; i <= 10; i++)
            {
                // Values are copied into this instance's own entry objects, so no entry object is
                // shared with the source.
                this.CoordinateInfoList[i].Copy(oFormCoordinateInfo.CoordinateInfoList[i]);
            }
        }

        /// <summary>
        /// コピー作成
        /// </summary>
        /// <returns>複製されたオブジェクトの参照</returns>
        public FormCoordinateInfo Clone()
        {
            // The new instance already holds its own 11 entries from the constructor, so Copy has
            // slots to write into.
            FormCoordinateInfo oFormCoordinateInfo = new FormCoordinateInfo();
            // Copies values from this instance into the fresh one. The clone ends up with equal
            // values but separate entry objects.
            oFormCoordinateInfo.Copy(this);
            return oFormCoordinateInfo;
        }
        #endregion

        //--- プロパティ  ---------------------------------------------------------------------

        //--- 変数  ---------------------------------------------------------------------------
        //--- 構造体          -----------------------------------------------------------------
        //--- クラス          -----------------------------------------------------------------
        //--- デリゲート      -----------------------------------------------------------------
        //--- イベント        -----------------------------------------------------------------
    }
}
