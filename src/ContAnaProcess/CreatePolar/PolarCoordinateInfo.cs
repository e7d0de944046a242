/*
 * Holds one polar-coordinate result: the point array, the highlight conditions, the XY origin and
 * the discontinuity data passed on to FTA. XML serialization covers the discontinuity data, the
 * origin and the highlight list, the last through SerializeOnly_PolarHighlightingCondList. Points
 * is left out of XML; DocSave writes it as a binary file named by PolorDataFileName inside the
 * document folder, and DocLoad reads it back. Copy replaces this instance's contents from another
 * instance, filling the existing origin, discontinuity and highlight-list objects in place.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.ContAna.ContAnaElement;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Calc2d.Element;
using System.IO;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar
{
    /// <summary>
    /// PolarCoordinateInfo.cs
    /// 極座標計算結果情報クラスです。
    /// </summary>
    [Serializable()]
    public class PolarCoordinateInfo
    {
        #region "フィールド"
        /// <summary>極座標情報ファイル名</summary>
        private const string PolorDataFileName = "PolorData.dat";

        /// <summary>FTAに渡す不連続点抽出情報</summary>
        [NonSerialized ()]
        private DiscontinuityPointData moDiscontinuityPointData = new DiscontinuityPointData();

        #endregion

		#region "変数宣言"
        /// <summary>全エレメント情報</summary>
        [NonSerialized()]
        private PointArray2d moPoints;
        /// <summary>極座標ハイライト情報</summary>
        private SerializableCollection<PolarHighlightingCond> moPolarHighlightingCondList
            = new SerializableCollection<PolarHighlightingCond>();
        /// <summary>XY座標の原点</summary>
        private SerializablePoint2d moOriginPoint = new SerializablePoint2d();
        #endregion

		#region "プロパティ"
        /// <summary>
        /// FTAに渡す不連続点抽出情報
        /// </summary>
        [System.Xml.Serialization.XmlElement(
			ElementName = "DiscontinuityPointData")]
        public DiscontinuityPointData DiscontinuityPointData
        {
            get { return this.moDiscontinuityPointData; }
            set { this.moDiscontinuityPointData = value; }
        }

        /// <summary>
        /// 全エレメント情報
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public PointArray2d Points 
        {
            get { return this.moPoints; }
            set { this.moPoints = value; }
		}
        
        /// <summary>
		/// 極座標ハイライト情報のシリアライズ用プロパティ
		/// </summary>
        [System.Xml.Serialization.XmlElement(
			ElementName = "PolarHighlightingCondList")]
        public SerializableCollection<PolarHighlightingCond> SerializeOnly_PolarHighlightingCondList
		{
            // This pair exists for XML, and its setter swaps in a whole new collection instance;
            // PolarHighlightingCondList has no setter and is the view other code reads.
            get { return this.moPolarHighlightingCondList; }
            set { this.moPolarHighlightingCondList = value; }
		}	
		/// <summary>
		/// 極座標ハイライト情報
		/// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public SerializableCollection<PolarHighlightingCond> PolarHighlightingCondList
		{
            get { return this.moPolarHighlightingCondList; }
		}
		/// <summary>
		/// PolarHighlightingCondListにコレクションを設定する。
		/// </summary>
		/// <param name="oList">コレクション</param>
        public void SetPolarHighlightingCondList(List<PolarHighlightingCond> oList)
		{
            // The existing collection is emptied and refilled rather than replaced, so anyone
            // holding PolarHighlightingCondList sees the new items.
            PolarHighlightingCondList.Clear();
            PolarHighlightingCondList.AddRange(oList);
		}
		/// <summary>
		/// XY座標の原点
		/// </summary>
        [System.Xml.Serialization.XmlElement(
			ElementName = "Coord2OriginPoint")]
        public SerializablePoint2d OriginPoint
		{
            get { return this.moOriginPoint; }
            set { this.moOriginPoint = value; }
		}
		#endregion

        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public PolarCoordinateInfo()
        {
        }
        #endregion

        #region "パブリック関数"

        /// <summary>
        /// インスタンスのデータをチェックします。
        /// 不当な値はデフォルト値に設定されます。
        /// </summary>
        public void CheckData()
        {
            // Only the origin and the discontinuity data are checked; Points and the highlight
            // list are left as they are.
            this.OriginPoint.CheckData();
            // FTA参照データ
            this.DiscontinuityPointData.CheckData();
        }

        /// <summary>
        /// インスタンスのデータを取得したインスタンスのデータと置き換えます。
        /// </summary>
        /// <param name="oPolarCoordinateInfo">値を取得する対象のインスタンス</param>
        public void Copy(PolarCoordinateInfo oPolarCoordinateInfo)
        {
            // A null source Points makes this one null too; otherwise a new PointArray2d is built
            // from the source's array.
            if (oPolarCoordinateInfo.Points != null)
            {
                this.Points = new PointArray2d(oPolarCoordinateInfo.Points);
            }
            else 
            {
                this.Points = null;
            }
            // The origin, the discontinuity data and the highlight list are filled in place, so
            // references to these objects taken earlier stay valid and show the copied values.
            this.OriginPoint.Copy(oPolarCoordinateInfo.OriginPoint); 
            // FTAに渡す不連続抽出情報
            this.DiscontinuityPointData.Copy(oPolarCoordinateInfo.DiscontinuityPointData);
            // 差分表記の移動
            this.PolarHighlightingCondList.Clear();
            this.PolarHighlightingCondList.AddRange(oPolarCoordinateInfo.PolarHighlightingCondList);
        }

		/// <summary>
		/// 座標計算結果情報をクリアします。
		/// </summary>
		public void Clear()
		{			
			// Only Points and the origin are reset; the highlight list and the discontinuity data
			// keep their contents.
			this.Points = null;
            this.OriginPoint.Copy(new SerializablePoint2d());
		}
        #endregion

        #region "文書 サーバーンシリアライズ"
        /// <summary>
        /// インスタンスのデータをファイルに保存します。
        /// </summary>
        public void DocSave(
            DocStreamController oStreamCont, string sSavePath)
        {
            // When Points is null, nothing is written.
            if (this.Points != null)
            {
                // The file path is the save folder joined to PolorDataFileName with a backslash,
                // and DocLoad builds the same path to find the file.
                using (BinaryWriter tWriter = new BinaryWriter(
                    oStreamCont.GetWriter(sSavePath + "\\" + PolorDataFileName)))
                {
                    PointArray2d.Write(tWriter, this.Points);
                }
            }
        }
        /// <summary>
        /// インスタンスのデータをファイルから読込みます。
        /// </summary>
        public void DocLoad(
            DocStreamController oStreamCont, string sLoadPath)
        {
            Stream tStream = null;
            try
            {
                tStream = oStreamCont.GetReader(sLoadPath + "\\" + PolorDataFileName);
                // A null reader leaves Points unchanged.
                if (tStream != null)
                {
                    using (BinaryReader tReader = new BinaryReader(tStream))
                    {
                        // Once the BinaryReader owns the stream, the local is cleared so the
                        // finally block does not dispose it again; the finally block disposes only
                        // a stream that was opened but never handed to a reader.
                        tStream = null;
                        // The as cast turns a result of any other type into null instead of
                        // throwing.
                        this.Points = PointArray2d.Read(tReader) as PointArray2d;
                    }
                }
            }
            finally
            {
                if (tStream != null)
                {
                    tStream.Dispose();
                    tStream = null;
                }
            }
        }
        #endregion
    }
}
