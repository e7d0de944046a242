/*
 * Holds two kinds of settings record for automatic coordinate system work. AngleBasePointData
 * keeps a form number, an arbitrary point and a link to a calculation element. That link is not
 * written to XML directly: SerializePreProcess turns it into a string key through the engine and
 * SerializeAfterProcess resolves it back, so the two calls must bracket serialization.
 * AutoCoordSysInfo wraps the point adjust, line adjust and best fit switches, range types and
 * ranges in check objects and exposes their values as XML properties, while its basis form
 * segments and evaluated points live only in memory. A private static Default instance acts as a
 * template: SaveDefault copies settings into it and NewDefault hands out clones of it.
 */
#region 使用宣言

using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.BestFit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

#endregion

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData
{
    /// <summary>角度基準点データクラス</summary>
    [Serializable]
    public class AngleBasePointData
    {
        #region メンバー変数

        /// <summary>別途計算オブジェクトのシリアライズ用インデックス</summary>
        private string msSerializeElementRecall;

        /// <summary>別途計算の計算要素記憶領域インデックス</summary>
        [NonSerialized]
        private Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.CalcElement moAngleBasePointFromElement;

        #endregion

        #region 入力変数

        /// <summary>用途番号のチェック処理クラス</summary>
        [NonSerialized]
        private SysCond.CheckValue.CheckInt moCheckFormNumber = new SysCond.CheckValue.CheckInt(-1, -1, 10, "");

        #endregion

        #region フィールド設定バッファ変数

        /// <summary>任意点用添字範囲</summary>
        [NonSerialized]
        private SerializablePoint2d moArbitraryPoint = new SerializablePoint2d();


        #endregion

        #region XMLシリアライズ用プロパティ

        /// <summary>用途番号</summary>
        [XmlElement(ElementName = "FormNumber")]
        public int FormNumber
        {
            get { return moCheckFormNumber.Data; }
            set { moCheckFormNumber.Data = value; }
        }

        /// <summary>任意点</summary>
        [XmlElement(ElementName = "ArbitraryPoint")]
        public SerializablePoint2d ArbitraryPoint
        {
            // The setter stores the given point object itself, while Copy writes into the existing
            // one, so a point assigned here is shared with whoever passed it in.
            get { return moArbitraryPoint; }
            set { moArbitraryPoint = value; }
        }

        /// <summary>別途計算オブジェクトのXMLシリアライズ用プロパティ</summary>
        [XmlElement(ElementName = "SerializeElementRecall")]
        public string SerializeElementRecall
        {
            // Holds the string key produced by SerializePreProcess; it is the only XML trace of
            // AngleBasePointFromElement, which is marked XmlIgnore.
            get { return msSerializeElementRecall; }
            set { msSerializeElementRecall = value; }
        }

        /// <summary>別途計算の計算要素</summary>
        [XmlIgnore]
        public Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.CalcElement AngleBasePointFromElement
        {
            get { return moAngleBasePointFromElement; }
            set { moAngleBasePointFromElement = value; }
        }


        #endregion

        #region 公開メソッド群

        /// <summary>コンストラクタ</summary>
        public AngleBasePointData()
        {

        }

        /// <summary>入力の妥当性チェックを行う</summary>
        public void CheckData()
        {

        }

        /// <summary>内容をコピーする</summary>
        public void Copy(AngleBasePointData oAngleBasePointData)
        {
            // A null source throws NullReferenceException. The form number passes through this
            // instance's own check object and the point is written into this instance's own point
            // object, but the calculation element is assigned by reference, so both instances
            // point to the same element.
            this.FormNumber = oAngleBasePointData.FormNumber;
            this.moArbitraryPoint.Copy(oAngleBasePointData.ArbitraryPoint);
            this.moAngleBasePointFromElement = oAngleBasePointData.AngleBasePointFromElement;
            this.SerializeElementRecall = oAngleBasePointData.SerializeElementRecall;
        }

        /// <summary>クローンを作成する</summary>
        public AngleBasePointData Clone()
        {
            // A fresh instance gives the clone its own check object and point object before Copy
            // fills them; only the calculation element reference ends up shared.
            AngleBasePointData oAngleBasePointData = new AngleBasePointData();
            oAngleBasePointData.Copy(this);

            return oAngleBasePointData;
        }

        /// <summary>データの記憶領域をクリアする(エンジン側の値はクリアされない</summary>
        public void Clear()
        {
            // Resets the element link, form number and point coordinates in place.
            // SerializeElementRecall keeps its last value, though the next SerializePreProcess
            // sets it to an empty string because the element is then null.
            this.AngleBasePointFromElement = null;
            this.FormNumber = -1;
            ArbitraryPoint.X = 0;
            ArbitraryPoint.Z = 0;
        }

        #region シリアライズ時メソッド群

        /// <summary>シリアライズ処理の前に行うべき処理を行う</summary>
        /// <param name="oContAnaManager">エンジン</param>
        public void SerializePreProcess(ContAnaManager oContAnaManager)
        {
            // The engine maps the live element to a string key that survives XML; a null element
            // yields an empty string, which SerializeAfterProcess treats as no link.
            if (this.moAngleBasePointFromElement != null)
            {
                this.SerializeElementRecall = oContAnaManager.GetContAnaProcessResultIndex(this.moAngleBasePointFromElement);
            }
            else
            {
                this.SerializeElementRecall = string.Empty;
            }
        }

        /// <summary>シリアライズ処理の後に行うべき処理を行う</summary>
        /// <param name="oContAnaManager">エンジン</param>
        public void SerializeAfterProcess(ContAnaManager oContAnaManager)
        {
            // Runs after deserialization, once the engine holds its results. An empty or null key
            // leaves the element field untouched; otherwise the engine's lookup result is cast to
            // CalcElement, so an object of another type throws InvalidCastException.
            if (!string.IsNullOrEmpty(this.SerializeElementRecall))
            {
                this.moAngleBasePointFromElement = (Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.CalcElement)oContAnaManager.GetContAnaProcessResult(this.SerializeElementRecall);
            }
        }

        #endregion

        #endregion
    }

    /// <summary>自動座標系情報クラス</summary>
    [Serializable()]
    public class AutoCoordSysInfo
    {
        #region メンバー変数

        /// <summary>座標系へ影響を与えない、基底となるファームデータの計算結果データ</summary>
        [NonSerialized]
        private List<NominalDataSegment> moBasisFormSegments = new List<NominalDataSegment>();

        /// <summary>基底ファームデータの座標変換済み補正済みデータ</summary>
        [NonSerialized]
        private PFEvalPointArray2d moBasisFormPFEValPointArray2d;

        #endregion

        #region チェック変数

        /// <summary>基底ファームデータの表示を重ねて表示するかどうかのチェックを行うクラス</summary>
        [NonSerialized]
        private readonly CheckBool moCheckBasisFormOverlapView = new CheckBool(false);
        
        /// <summary>点調整オンオフのチェック処理クラス</summary>
        [NonSerialized]
        private readonly CheckBool moCheckPointAdjustExecute = new CheckBool(true);

        /// <summary>点調整タイプのチェック処理クラス</summary>
        [NonSerialized]
        private readonly CheckEnum<E_PointAdjustType> moCheckPointAdjustType = new CheckEnum<E_PointAdjustType>(E_PointAdjustType.XDirectionMinimumPoint);

        /// <summary>点調整計算範囲タイプのチェック処理クラス</summary>
        [NonSerialized]
        private readonly CheckEnum<E_CalcRangeType> moCheckPointAdjustCalcRangeType = new CheckEnum<E_CalcRangeType>(E_CalcRangeType.AllPoints);

        /// <summary>点調整計算範囲のチェック処理クラス</summary>
        [NonSerialized]
        private readonly CheckDouble mdCheckPointAdjustCalcRange = new CheckDouble(50, 0.01d, 100, 2, SysCond.UnitChange.UnitManager.E_ValueType.PERCENTAGE);


        /// <summary>線調整オンオフのチェック処理クラス</summary>
        [NonSerialized]
        private readonly CheckBool moCheckLineAdjustExecute = new CheckBool(true);

        /// <summary>線調整計算範囲タイプのチェック処理クラス</summary>
        [NonSerialized]
        private readonly CheckEnum<E_CalcRangeType> moCheckLineAdjustCalcRangeType = new CheckEnum<E_CalcRangeType>(E_CalcRangeType.AllPoints);

        /// <summary>線調整計算範囲のチェック処理クラス</summary>
        [NonSerialized]
        private readonly CheckDouble moCheckLineAdjustCalcRange = new CheckDouble(50, 0.01d, 100, 2, SysCond.UnitChange.UnitManager.E_ValueType.PERCENTAGE);

        /// <summary>最小二乗位置決めオンオフのチェック処理クラス</summary>
        [NonSerialized]
        private readonly CheckBool moCheckBestFitExecute = new CheckBool(true);

        /// <summary>最小二乗位置決め計算範囲タイプのチェック処理クラス</summary>
        [NonSerialized]
        private readonly CheckEnum<E_CalcRangeType> moCheckBestFitCalcRangeType = new CheckEnum<E_CalcRangeType>(E_CalcRangeType.AllPoints);

        /// <summary>最小二乗位置決め計算範囲のチェック処理クラス</summary>
        [NonSerialized]
        private readonly CheckDouble moCheckBestFitCalcRange = new CheckDouble(50, 0.01d, 100, 2, SysCond.UnitChange.UnitManager.E_ValueType.PERCENTAGE);

        /// <summary>最小二乗位置決め条件</summary>
        [NonSerialized]
        private BestFitCond moBestFitCond = new BestFitCond();
        #endregion

        #region フィールド設定バッファ変数

        /// <summary>座標情報保持クラス</summary>
        [NonSerialized]
        private Coord2dInfo moCoord2dInfo = new Coord2dInfo();

        #endregion

        /// <summary>自動座標系情報を初期化する</summary>
        public AutoCoordSysInfo()
        {
            // These best fit defaults, with parallel transfer on in X and Z and JudgeLength 1, are
            // set on every new instance. That includes the static Default template and each Clone
            // target, before Copy overwrites them from the source.
            moBestFitCond.ParallelTransferCond.XDirExecuteFlag = true;
            moBestFitCond.ParallelTransferCond.ZDirExecuteFlag = true;
            moBestFitCond.ParallelTransferCond.JudgeLength = 1;
        }

        #region XMLシリアライズ用プロパティ

        /// <summary>
        /// Internal, so XmlSerializer skips it and the segments exist only in memory. The setter
        /// refills the existing list instead of replacing it, so a list reference taken earlier
        /// from the getter sees the new contents. A null value makes AddRange throw
        /// ArgumentNullException after the list has been cleared.
        /// </summary>
        internal List<NominalDataSegment> BasisFormDataSegments
        {
            get
            {
                return this.moBasisFormSegments;
            }
            set
            {
                this.moBasisFormSegments.Clear();
                this.moBasisFormSegments.AddRange(value);
            }
        }

        /// <summary>基底ファームデータの座標変換済み補正済みデータ</summary>
        [XmlIgnore]
        internal PFEvalPointArray2d BasisFormDataPFEvalPoints
        {
            // A null value here makes IsExecute return false no matter which adjustments are
            // switched on.
            get { return moBasisFormPFEValPointArray2d; }
            set { moBasisFormPFEValPointArray2d = value; }
        }

        /// <summary>
        /// Only stored, copied and serialized here; no logic in this class reads it.
        /// </summary>
        [XmlElement(ElementName = "BasisFormOverlapView")]
        public bool BasisFormOverlapView
        {
            get { return moCheckBasisFormOverlapView.Data; }
            set { moCheckBasisFormOverlapView.Data = value; }
        }

        /// <summary>点調整オンオフのチェック処理クラス</summary>
        [XmlIgnore]
        internal CheckBool CheckPointAdjustExecute
        {
            // Each internal Check accessor hands out the check object itself rather than its
            // value. The backing fields are readonly, so the object callers see stays the one the
            // matching public value property reads and writes.
            get { return moCheckPointAdjustExecute; }
        }

        /// <summary>点調整ON/OFFプロパティ</summary>
        [XmlElement(ElementName = "PointAdjustExecute")]
        public bool PointAdjustExecute
        {
            get { return moCheckPointAdjustExecute.Data; }
            set { moCheckPointAdjustExecute.Data = value; }
        }

        /// <summary>点調整タイプのチェック処理クラス</summary>
        [XmlIgnore]
        internal CheckEnum<E_PointAdjustType> CheckPointAdjustType
        {
            get { return moCheckPointAdjustType; }
        }
        
        /// <summary>点調整タイププロパティ</summary>
        [XmlElement(ElementName = "PointAdjustType")]
        public E_PointAdjustType PointAdjustType
        {
            get { return moCheckPointAdjustType.Data; }
            set { moCheckPointAdjustType.Data = value; }
        }

        /// <summary>点調整計算範囲タイプのチェック処理クラス</summary>
        [XmlIgnore]
        internal CheckEnum<E_CalcRangeType> CheckPointAdjustCalcRangeType
        {
            get { return moCheckPointAdjustCalcRangeType; }
        }

        /// <summary>点調整計算範囲タイププロパティ</summary>
        [XmlElement(ElementName = "PointAdjustCalcRangeType")]
        public E_CalcRangeType PointAdjustCalcRangeType
        {
            get { return moCheckPointAdjustCalcRangeType.Data; }
            set { moCheckPointAdjustCalcRangeType.Data = value; }
        }

        /// <summary>点調整計算範囲のチェック処理クラス</summary>
        [XmlIgnore]
        internal CheckDouble CheckPointAdjustCalcRange
        {
            get { return mdCheckPointAdjustCalcRange; }
        }

        /// <summary>点調整計算範囲プロパティ</summary>
        [XmlElement(ElementName = "PointAdjustCalcRange")]
        public double PointAdjustCalcRange
        {
            get { return mdCheckPointAdjustCalcRange.Data; }
            set { mdCheckPointAdjustCalcRange.Data = value; }
        }

        /// <summary>線調整オンオフのチェック処理クラス</summary>
        [XmlIgnore]
        internal CheckBool CheckLineAdjustExecute
        {
            get { return moCheckLineAdjustExecute; }
        }

        /// <summary>線調整ON/OFFプロパティ</summary>
        [XmlElement(ElementName = "LineAdjustExecute")]
        public bool LineAdjustExecute
        {
            get { return moCheckLineAdjustExecute.Data; }
            set { moCheckLineAdjustExecute.Data = value; }
        }

        /// <summary>線調整計算範囲タイプのチェック処理クラス</summary>
        [XmlIgnore]
        internal CheckEnum<E_CalcRangeType> CheckLineAdjustCalcRangeType
        {
            get { return moCheckLineAdjustCalcRangeType; }
        }

        /// <summary>線調整計算範囲タイププロパティ</summary>
        [XmlElement(ElementName = "LineAdjustCalcRangeType")]
        public E_CalcRangeType LineAdjustCalcRangeType
        {
            get { return moCheckLineAdjustCalcRangeType.Data; }
            set { moCheckLineAdjustCalcRangeType.Data = value; }
        }

        /// <summary>線調整計算範囲のチェック処理クラス</summary>
        [XmlIgnore]
        internal CheckDouble CheckLineAdjustCalcRange
        {
            get { return moCheckLineAdjustCalcRange; }
        }

        /// <summary>線調整計算範囲プロパティ</summary>
        [XmlElement(ElementName = "LineAdjustCalcRange")]
        public double LineAdjustCalcRange
        {
            get { return moCheckLineAdjustCalcRange.Data; }
            set { moCheckLineAdjustCalcRange.Data = value; }
        }

        /// <summary>最小二乗位置決めオンオフのチェック処理クラス</summary>
        [XmlIgnore]
        internal CheckBool CheckBestFitExecute
        {
            get { return moCheckBestFitExecute; }
        }

        /// <summary>最小二乗位置決めON/OFFプロパティ</summary>
        [XmlElement(ElementName = "BestFitExecute")]
        public bool BestFitExecute
        {
            get { return moCheckBestFitExecute.Data; }
            set { moCheckBestFitExecute.Data = value; }
        }

        /// <summary>最小二乗位置決め計算範囲タイプのチェック処理クラス</summary>
        [XmlIgnore]
        internal CheckEnum<E_CalcRangeType> CheckBestFitCalcRangeType
        {
            get { return moCheckBestFitCalcRangeType; }
        }

        /// <summary>最小二乗位置決め計算範囲タイププロパティ</summary>
        [XmlElement(ElementName = "BestFitCalcRangeType")]
        public E_CalcRangeType BestFitCalcRangeType
        {
            get { return moCheckBestFitCalcRangeType.Data; }
            set { moCheckBestFitCalcRangeType.Data = value; }
        }

        /// <summary>最小二乗位置決め計算範囲のチェック処理クラス</summary>
        [XmlIgnore]
        internal CheckDouble CheckBestFitCalcRange
        {
            get { return moCheckBestFitCalcRange; }
        }

        /// <summary>最小二乗位置決め計算範囲プロパティ</summary>
        [XmlElement(ElementName = "BestFitCalcRange")]
        public double BestFitCalcRange
        {
            get { return moCheckBestFitCalcRange.Data; }
            set { moCheckBestFitCalcRange.Data = value; }
        }

        /// <summary>最小二乗位置決め条件プロパティ</summary>
        [XmlElement(ElementName = "BestFitCond")]
        public BestFitCond BestFitCondition
        {
            // The setter swaps in another condition object, whereas Copy writes into the existing
            // one through BestFitCond.Copy.
            get { return moBestFitCond; }
            set { moBestFitCond = value; }
        }

        /// <summary>座標情報プロパティ</summary>
        [XmlElement(ElementName = "Coord2dInfo")]
        public Coord2dInfo Coord2dInfo
        {
            // The setter replaces the object, while Copy assigns into the existing object's
            // RWOriginPoint and RWVector.
            get { return moCoord2dInfo; }
            set { moCoord2dInfo = value; }
        }

        /// <summary>
        /// 自動座標実行判定
        /// </summary>
        [XmlIgnore]
        internal bool IsCalced;

    #endregion

        #region internalプロパティ

        /// <summary>
        /// 自動座標系情報設定の実行判定
        /// <para>返却値false：基本的に自動座標系計算処理の対象外</para>
        /// <para>（ファームデータが存在しない、または、各チェック条件がOFF）</para>
        /// <para>返却値true：自動座標系計算を実行する</para>
        /// </summary>
        [XmlIgnore]
        internal bool IsExecute
        {
            // Both conditions must hold: evaluated basis points must exist and at least one
            // adjustment must be on. For example, with points present and only BestFitExecute
            // true, the result is true; with points null, it is false even when all three switches
            // are on.
            get
            {
                // ファームデータの補正が無い場合
                if (this.BasisFormDataPFEvalPoints == null)
                {
                    return false;
                }

                // いずれかのチェック条件がONの場合
                if (this.PointAdjustExecute 
                    || this.LineAdjustExecute 
                    || this.BestFitExecute)
                {
                    return true;
                }

                return false;
            }
        }

        #endregion

        #region internalメソッド群

        /// <summary>
        /// Copies the overlap flag, the switches, range types and ranges, and the best fit
        /// condition into this instance's own check and condition objects. The segment list
        /// receives the source's segment references, and the evaluated point array is shared by
        /// reference. When tCoord2InfoCopy is false, the coordinate info is reset to origin (0, 0)
        /// with direction vector (1, 0) instead of copied. IsCalced is not copied.
        /// </summary>
        internal void Copy(AutoCoordSysInfo oOrgAutoCoordSysInfo, bool tCoord2InfoCopy)
        {
            this.moBasisFormSegments.Clear();
            this.moBasisFormSegments.AddRange(oOrgAutoCoordSysInfo.BasisFormDataSegments);

            this.moBasisFormPFEValPointArray2d = oOrgAutoCoordSysInfo.BasisFormDataPFEvalPoints;


            this.moCheckBasisFormOverlapView.Data = oOrgAutoCoordSysInfo.BasisFormOverlapView;


            this.moCheckPointAdjustExecute.Data = oOrgAutoCoordSysInfo.PointAdjustExecute;
            this.moCheckPointAdjustType.Data = oOrgAutoCoordSysInfo.PointAdjustType;
            this.moCheckPointAdjustCalcRangeType.Data = oOrgAutoCoordSysInfo.PointAdjustCalcRangeType;
            this.mdCheckPointAdjustCalcRange.Data = oOrgAutoCoordSysInfo.PointAdjustCalcRange;

            this.moCheckLineAdjustExecute.Data = oOrgAutoCoordSysInfo.LineAdjustExecute;
            this.moCheckLineAdjustCalcRangeType.Data = oOrgAutoCoordSysInfo.LineAdjustCalcRangeType;
            this.moCheckLineAdjustCalcRange.Data = oOrgAutoCoordSysInfo.LineAdjustCalcRange;

            this.moCheckBestFitExecute.Data = oOrgAutoCoordSysInfo.BestFitExecute;
            this.moCheckBestFitCalcRangeType.Data = oOrgAutoCoordSysInfo.BestFitCalcRangeType;
            this.moCheckBestFitCalcRange.Data = oOrgAutoCoordSysInfo.BestFitCalcRange;
            this.moBestFitCond.Copy(oOrgAutoCoordSysInfo.BestFitCondition);

            // 座標情報のCopy
            if(tCoord2InfoCopy)
            {
                // The values go into this instance's own Coord2dInfo object, so Copy does not make
                // the two instances share a Coord2dInfo object.
                this.moCoord2dInfo.RWOriginPoint = (Point2d)oOrgAutoCoordSysInfo.Coord2dInfo.OriginPoint;
                this.moCoord2dInfo.RWVector = (Vector2d)oOrgAutoCoordSysInfo.Coord2dInfo.Vector;
            }
            else
            {
                this.moCoord2dInfo.RWOriginPoint = new Point2d(0, 0);
                this.moCoord2dInfo.RWVector = new Vector2d(1, 0);
            }
        }

        /// <summary>
        /// A new instance gets constructor defaults and then takes everything from this one,
        /// coordinate info included. IsCalced in the clone stays false because Copy leaves it
        /// alone.
        /// </summary>
        internal AutoCoordSysInfo Clone()
        {
            AutoCoordSysInfo oClone = new AutoCoordSysInfo();
            oClone.Copy(this, true);

            return oClone;
        }

        internal void CheckData()
        {

        }
        #endregion

        #region publicメソッド群

        /// <summary>デフォルト値を生成する</summary>
        public static AutoCoordSysInfo NewDefault()
        {
            // Default starts with no segments and null evaluated points, and SaveDefault, its only
            // other writer, clears both again. So every instance returned here has an empty
            // segment list and null evaluated points, and IsExecute stays false until basis points
            // are supplied.
            return Default.Clone();
        }

        public void SaveDefault()
        {
            // Copy with false already puts the coordinate info at origin (0, 0) and vector (1, 0).
            // It also brings over this instance's basis segments and evaluated points, which the
            // next lines drop so the template keeps only the adjustment settings.
            Default.Copy(this,false);
            Default.moBasisFormSegments.Clear();
            Default.moBasisFormPFEValPointArray2d = null;
            Default.moCoord2dInfo.RWOriginPoint = new Point2d(0, 0);        
            Default.moCoord2dInfo.RWVector = new Vector2d(1, 0);  
        }

        #endregion

        /// <summary>
        /// Built by the constructor, so until SaveDefault is first called, NewDefault returns
        /// constructor defaults. Being static, it is shared by every caller in the process.
        /// </summary>
        private static readonly AutoCoordSysInfo Default = new AutoCoordSysInfo();

        
    }
}
