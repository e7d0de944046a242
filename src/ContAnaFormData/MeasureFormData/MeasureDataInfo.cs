/*
 * Holds the measurement conditions that are written to a project XML file and shown when it is
 * saved. Each condition is a property, and its XmlElement name fixes its tag in the file, so
 * renaming a tag stops older files from filling that value. Values come in by several routes: Init
 * sets defaults, Copy takes the machine, detector, date and optical fields from an
 * IMeasCondOptscope, and the SetMeasRondInfo methods work out speed, length and pitch from values
 * chosen in the file list. The internal ResKey members turn the stored flags and enums into
 * resource key strings for display. The UpdateFormDataContAna methods set PickupDirType and
 * EdgeEndMeas from other flags.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData
{
	/// <remarks>
	/// prj.XMLファイル測定情報部　保存時情報表示用パラメータ
	/// </remarks>
	public class MeasureDataInfo : IMeasCondOptscope
	{
		/// <summary>実行マシン名</summary>
		[XmlElement(ElementName = "MachineName")]
		public string MachineName
		{
			get { return msMachineName; }
			set { msMachineName = value; }
		}
		private string msMachineName;

		/// <summary>測定日時</summary>
		[XmlElement(ElementName = "MeasDate")]
		public DateTime MeasDate
		{
			get { return mdatMeasDate; }
			set { mdatMeasDate = value; }
		}
		private DateTime mdatMeasDate;

		/// <summary>面測定の測定長さ</summary>
		[XmlElement(ElementName = "MeasLength")]
		public double MeasLength
		{
			get { return mdMeasLength; }
			set { mdMeasLength = value; }
		}
		private double mdMeasLength;

		/// <summary>面測定のピッチ</summary>
		[XmlElement(ElementName = "MeasPitch")]
		public double MeasPitch
		{
			get { return mdMeasPitch; }
			set { mdMeasPitch = value; }
		}
		private double mdMeasPitch;

		/// <summary>測定速度　単位は「mm/s」とする</summary>
		[XmlElement(ElementName = "MeasSpeed")]
		public double MeasSpeed
		{
			get { return mdMeasSpeed; }
			set { mdMeasSpeed = value; }
		}
		private double mdMeasSpeed;

		/// <summary>測定方向(スタイラス保持アームの移動方向)
		/// False-下→上(Up), True-上→下(Down)</summary>
		[XmlElement(ElementName = "MeasDirType")]
		public bool MeasDirType
		{
			get { return mtMeasDirType; }
			set { mtMeasDirType = value; }
		}
		/// <summary>
		/// Starts as true. MeasDirResKey picks the Right/Left keys when this is true and the
		/// Up/Down keys when it is false.
		/// </summary>
		private bool mtMeasDirType = true;

		/// <summary>測定方向
		/// 回折、ＲＮＤ
		/// 　被測定物の上→下/下→上
		/// ＳＴＲ
		/// 　被測定物の左→右/右→左</summary>
		[XmlElement(ElementName = "DirectionType")]
		public bool DirectionType
		{
			get { return mtDirectionType; }
			set { mtDirectionType = value; }
		}
		private bool mtDirectionType;

		/// <summary>レンジ・レンジALLのレンジ</summary>
		[XmlElement(ElementName = "MeasRange")]
		public double MeasRange
		{
			get { return mdMeasRange; }
			set { mdMeasRange = value; }
		}
		private double mdMeasRange;

		/// <summary>スタイラスの方向(上下/表裏)</summary>
		[XmlElement(ElementName = "PickupDirType")]
		public E_PickupDirType PickupDirType
		{
			get { return mePickupDirType; }
			set { mePickupDirType = value; }
		}
		private E_PickupDirType mePickupDirType;

		/// <summary>検出器方向
		/// 　False-表裏(Mo Part), True-上下(On Wafer)
		///    回折、ＲＮＤ　測定方向が　「上→下/下→上」</summary>
		[XmlElement(ElementName = "DetectorDirType")]
		public bool DetectorDirType
		{
			get { return mtDetectorDirType; }
			set { mtDetectorDirType = value; }
		}
		/// <summary>
		/// Starts as true. UpdateFormDataContAna_PickupDir turns true into UpDown and false into
		/// InOut.
		/// </summary>
		private bool mtDetectorDirType = true;

		/// <summary>測定スタイラス方向
		/// 　False-Up	 (表), True-Down (裏)</summary>
		[XmlElement(ElementName = "StylusDirection")]
		public bool StylusDirection
		{
			get { return mtStylusDirection; }
			set { mtStylusDirection = value; }
		}
		private bool mtStylusDirection;

		/// <summary>測定圧の描画：有効</summary>
		[XmlElement(ElementName = "MeasForceCountAvailable")]
		public bool MeasForceCountAvailable
		{
			get { return mtMeasForceCountAvailable; }
			set { mtMeasForceCountAvailable = value; }
		}
		private bool mtMeasForceCountAvailable;

		/// <summary>測定圧の描画：値</summary>
		[XmlElement(ElementName = "MeasForceCount")]
		public double MeasForceCount
		{
			get { return mdMeasForceCount; }
			set { mdMeasForceCount = value; }
		}
		private double mdMeasForceCount;

		/// <summary>
		/// 測定圧設定
		/// False-圧なし, True-圧あり
		///  表裏(Mo Part)測定方向「表裏(Mo Part)モード使用」選択時有効
		/// </summary>
		[XmlElement(ElementName = "MeasPose")]
		public bool MeasPose
		{
			get { return mtMeasPose; }
			set { mtMeasPose = value; }
		}
		/// <summary>
		/// Starts as true. It only affects the displayed key when PickupDirType is InOut, where
		/// PickupDirReskey reads it instead of StylusDirection.
		/// </summary>
		private bool mtMeasPose = true;

		/// <summary>
		/// 振動抑止
		/// 　指定しない、指定する
		///    フォーカルポイント0
		///       フォーカルポイント0　および　radiusにより振動抑止指定　がTrue
		///       フォーカルポイント　が　無効になっている場合、も振動抑止指定　がTrue
		/// 　　「指定する」場合、Xテーブル2軸速度モード
		/// </summary>
		[XmlElement(ElementName = "Vibration")]
		public bool Vibration
		{
			get { return mtVibration; }
			set { mtVibration = value; }
		}
		private bool mtVibration;

		/// <summary>
		/// 平均化回数
		/// True-有効/False-無効
		/// </summary>
		[XmlElement(ElementName = "MeasAverage")]
		public bool MeasAverage
		{
			get { return mtMeasAverage; }
			set { mtMeasAverage = value; }
		}
		private bool mtMeasAverage;

		/// <summary>
		/// サンプリング間隔
		/// False-距離固定(Distance), True-時間固定(Time)
		/// </summary>
		[XmlElement(ElementName = "SamplingType")]
		public bool SamplingType
		{
			get { return mtSamplingType; }
			set { mtSamplingType = value; }
		}
		private bool mtSamplingType;

		/// <summary>
		/// 点間平均
		/// False-有効/True-無効
		/// </summary>
		[XmlElement(ElementName = "AverageFlag")]
		public bool AverageFlag
		{
			get { return mtAverageFlag; }
			set { mtAverageFlag = value; }
		}
		private bool mtAverageFlag;

		/// <summary>面測定の測定方式：選択有効</summary>
		[XmlElement(ElementName = "IsMeasIndexMethodAvailable")]
		public bool IsMeasIndexMethodAvailable
		{
			get { return mtMeasIndexMethodAvailable; }
			set { mtMeasIndexMethodAvailable = value; }
		}
		private bool mtMeasIndexMethodAvailable;

		/// <summary>面測定の測定方式：AF制御で測定/直線で測定</summary>
		[XmlElement(ElementName = "ScanMethod")]
		public E_ScanMethodContAna ScanMethod
		{
			get { return meScanMethod; }
			set { meScanMethod = value; }
		}
		/// <summary>
		/// XmlSerializer does not look at NonSerialized. It reads and writes through the public
		/// property, so ScanMethod still appears in the XML file as the ScanMethod element. The
		/// same holds for every NonSerialized field below.
		/// </summary>
		[NonSerialized]
		private E_ScanMethodContAna meScanMethod;

		/// <summary>取得点率</summary>
		[XmlElement(ElementName = "PointRate")]
		public double PointRate
		{
			get { return mdPointRate; }
			set { mdPointRate = value; }
		}
		private double mdPointRate;

		/// <summary>ＡＦ ゲイン</summary>
		[XmlElement(ElementName = "AFGain")]
		public E_AfGainTypeContAna AfGain
		{
			get { return meAfGain; }
			set { meAfGain = value; }
		}
		[NonSerialized]
		private E_AfGainTypeContAna meAfGain;

		/// <summary>ＡＦ モード</summary>
		[XmlElement(ElementName = "AFMode")]
		public E_AfModeTypeContAna AfMode
		{
			get { return meAfMode; }
			set { meAfMode = value; }
		}
		[NonSerialized]
		private E_AfModeTypeContAna meAfMode;

		/// <summary>測定開始座標</summary>
		[XmlElement(ElementName = "MeasStartPos")]
		public double MeasStartPos
		{
			get { return mdMeasStartPos; }
			set { mdMeasStartPos = value; }
		}
		private double mdMeasStartPos;

		/// <summary>測定完了座標</summary>
		[XmlElement(ElementName = "MeasEndPos")]
		public double MeasEndPos
		{
			get { return mdMeasEndPos; }
			set { mdMeasEndPos = value; }
		}
		private double mdMeasEndPos;

		/// <summary>測定開始座標の状態</summary>
		/// <remarks>変更禁止</remarks>
		[XmlElement(ElementName = "MeasStartPosSpec")]
		public bool MeasStartPosSpec
		{
			get { return mtMeasStartPosSpec; }
			set { mtMeasStartPosSpec = value; }
		}
		private bool mtMeasStartPosSpec;

		/// <summary>測定完了座標の状態</summary>
		/// <remarks>変更禁止</remarks>
		[XmlElement(ElementName = "MeasEndPosSpec")]
		public bool MeasEndPosSpec
		{
			get { return mtMeasEndPosSpec; }
			set { mtMeasEndPosSpec = value; }
		}
		private bool mtMeasEndPosSpec;

		/// <summary>測定点検知後の復帰動作条件有効状態</summary>
		[XmlElement(ElementName = "AutoRetract")]
		public bool AutoRetract
		{
			get { return mtAutoRetract; }
			set { mtAutoRetract = value; }
		}
		private bool mtAutoRetract;

		/// <summary>測定点検知後の復帰動作条件(数値)</summary>
		[XmlElement(ElementName = "AutoRetractCond")]
		public string AutoRetractCond
		{
			get { return msAutoRetractCond; }
			set { msAutoRetractCond = value; }
		}
		private string msAutoRetractCond;

		/// <summary>端点測定有効</summary>
		[XmlElement(ElementName = "EdgeMeas")]
		public bool EdgeMeas
		{
			get { return mtEdgeMeas; }
			set { mtEdgeMeas = value; }
		}
		private bool mtEdgeMeas;

		/// <summary>
		/// EdgeStartMeas and EdgeEndMeas together choose one of four display keys in
		/// EdgeStartEndMeas.
		/// </summary>
		[XmlElement(ElementName = "EdgeStartMeas")]
		public bool EdgeStartMeas
		{
			get { return mtEdgeStartMeas; }
			set { mtEdgeStartMeas = value; }
		}
		private bool mtEdgeStartMeas;

		[XmlElement(ElementName = "EdgeEndMeas")]
		public bool EdgeEndMeas
		{
			get { return mtEdgeEndMeas; }
			set { mtEdgeEndMeas = value; }
		}
		private bool mtEdgeEndMeas;

		/// <summary>測定検出器</summary>
		[XmlElement(ElementName = "MeasDetector")]
		public E_DetectorContAna MeasDetector
		{
			get { return eMeasDetector; }
			set { eMeasDetector = value; }
		}
		private E_DetectorContAna eMeasDetector;

		/// <summary>有効時、測定終了時にＰＣ側に出力する。</summary>
		[XmlElement(ElementName = "IsEnableContDataTrans")]
		public bool IsEnableContDataTrans
		{
			get
			{
				return mtIsEnableContDataTrans;
			}
			set
			{
				mtIsEnableContDataTrans = value;
			}
		}
		/// <summary>
		/// Starts as true, and Init resets it to true.
		/// </summary>
		private bool mtIsEnableContDataTrans = true;

		//打ち込み処理
		[XmlIgnore]
		public int MeasDetectorIndex
		{
			get { return (int)eMeasDetector; }
			set { eMeasDetector = (E_DetectorContAna)value; }
		}

		/// <summary>レンズ倍率(nm)</summary>
		[XmlElement(ElementName = "LensMagnification")]
		public double LensMagnification
		{
			get { return mdLensMagnification; }
			set { mdLensMagnification = value; }
		}
		[NonSerialized]
		private double mdLensMagnification;

		/// <summary>露光時間(us)</summary>
		[XmlElement(ElementName = "ExposureTime")]
		public double ExposureTime
		{
			get { return mdExposureTime; }
			set { mdExposureTime = value; }
		}
		[NonSerialized]
		private double mdExposureTime;

		/// <summary>レンズ登録名</summary>
		[XmlElement(ElementName = "LensRegistrationName")]
		public string LensRegistrationName
		{
			get { return msLensRegistrationName; }
			set { msLensRegistrationName = value; }
		}
		[NonSerialized]
		private string msLensRegistrationName;

		/// <summary>レンズシリアル番号</summary>
		[XmlElement(ElementName = "LensSerialNumber")]
		public string LensSerialNumber
		{
			get { return msLensSerialNumber; }
			set { msLensSerialNumber = value; }
		}
		[NonSerialized]
		private string msLensSerialNumber;

		/// <summary>
		/// 振れデータ除去フィルタ名
		/// </summary>
		[XmlElement(ElementName = "AbnormalPointsRemovalFilterName")]
		public string AbnormalPointsRemovalFilterName
		{
			get { return msAbnormalPointsRemovalFilterName; }
			set { msAbnormalPointsRemovalFilterName = value; }
		}
		[NonSerialized]
		private string msAbnormalPointsRemovalFilterName;

		/// <summary>
		/// 振れ取り除き方法
		///  「使用しない」「３σ」「５σ」
		/// </summary>
		[XmlElement(ElementName = "AbnormalPointsRemovalMethod")]
		public string AbnormalPointsRemovalMethod
		{
			get { return msAbnormalPointsRemovalMethod; }
			set { msAbnormalPointsRemovalMethod = value; }
		}
		[NonSerialized]
		private string msAbnormalPointsRemovalMethod;

		/// <summary>
		/// 測定モード
		/// </summary>
		[XmlElement(ElementName = "MeasurementMode")]
		public E_MeasurementModeOptscape MeasurementMode
		{
			get { return meMeasurementMode; }
			set { meMeasurementMode = value; }
		}
		[NonSerialized]
		private E_MeasurementModeOptscape meMeasurementMode;

		/// <summary>
		/// 有効データの最大値
		/// </summary>
		[XmlElement(ElementName = "MaxValidData")]
		public double MaxValidData
		{
			get { return mdMaxValidData; }
			set { mdMaxValidData = value; }
		}
		[NonSerialized]
		private double mdMaxValidData;

		/// <summary>
		/// 有効データの最小値
		/// </summary>
		[XmlElement(ElementName = "MinValidData")]
		public double MinValidData
		{
			get { return mdMinValidData; }
			set { mdMinValidData = value; }
		}
		[NonSerialized]
		private double mdMinValidData;

		/// <summary>
		/// Z軸原点位置
		/// </summary>
		[XmlElement(ElementName = "ZAxisOriginPosition")]
		public E_ZAxisOriginPositionOptscape ZAxisOriginPosition
		{
			get { return meZAxisOriginPosition; }
			set { meZAxisOriginPosition = value; }
		}
		/// <summary>
		/// Starts as LowestMeasurementPosition, the same value Init assigns.
		/// </summary>
		[NonSerialized]
		private E_ZAxisOriginPositionOptscape meZAxisOriginPosition = E_ZAxisOriginPositionOptscape.LowestMeasurementPosition;

		/// <summary>
		/// 位相補正
		/// </summary>
		[XmlElement(ElementName = "IsPhaseCorrection")]
		public bool IsPhaseCorrection
		{
			get { return mtIsPhaseCorrection; }
			set { mtIsPhaseCorrection = value; }
		}
		[NonSerialized]
		private bool mtIsPhaseCorrection = false;

		/// <summary>
		/// 測定条件オブジェクトデータのコピー
		/// </summary>
		public void Copy(IMeasCondOptscope oIMeasCondOptscope)
		{
			// Takes only the machine name, detector, date and the lens, filter, mode, valid-range,
			// Z-origin and phase fields. Length, pitch, speed, range, direction, AF, scan and edge
			// settings keep their current values. The source must not be null.
			msMachineName = oIMeasCondOptscope.MachineName;
			// The detector arrives as the source's int index and is cast straight back, with no
			// check that the number names a defined detector.
			eMeasDetector = (E_DetectorContAna)oIMeasCondOptscope.MeasDetectorIndex;
			mdatMeasDate = oIMeasCondOptscope.MeasDate;

			mdLensMagnification = oIMeasCondOptscope.LensMagnification;
			mdExposureTime = oIMeasCondOptscope.ExposureTime;
			msLensRegistrationName = oIMeasCondOptscope.LensRegistrationName;
			msLensSerialNumber = oIMeasCondOptscope.LensSerialNumber;
			msAbnormalPointsRemovalFilterName = oIMeasCondOptscope.AbnormalPointsRemovalFilterName;
			msAbnormalPointsRemovalMethod = oIMeasCondOptscope.AbnormalPointsRemovalMethod;
			meMeasurementMode = oIMeasCondOptscope.MeasurementMode;
			mdMaxValidData = oIMeasCondOptscope.MaxValidData;
			mdMinValidData = oIMeasCondOptscope.MinValidData;
			meZAxisOriginPosition = oIMeasCondOptscope.ZAxisOriginPosition;
			mtIsPhaseCorrection = oIMeasCondOptscope.IsPhaseCorrection;
		}

		/// <summary>
		/// スロープデータ出力モード
		/// </summary>
		[XmlElement(ElementName = "IsSlopeDataMode")]
		public bool IsSlopeDataMode
		{
			get { return mtIsSlopeDataMode; }
			set { mtIsSlopeDataMode = value; }
		}
		private bool mtIsSlopeDataMode = false;

		/// <summary>
		/// Does not call Init. A new instance therefore keeps the field initializer values, for
		/// example SamplingType and StylusDirection false, until Init sets them to true.
		/// </summary>
		public MeasureDataInfo()
		{
		}

		/// <summary>初期化</summary>
		public void Init()
		{
			// The machine name is set to a resource key string, in the same Res_ form as the keys
			// the display members return.
			msMachineName = "Res_MachineName_Etc";
			mdMeasLength = 0;
			mdMeasPitch = 0;
			mdMeasSpeed = 0;
			// SamplingType is set to true here, although its field starts as false.
			// StylusDirection below does the same.
			mtSamplingType = true;
			mtAverageFlag = false;
			mtMeasStartPosSpec = false;
			mtMeasEndPosSpec = false;
			mdMeasRange = 0;
			mtMeasIndexMethodAvailable = false;
			// Index is also what ScanMethodResKey shows for any value other than ScanAF.
			meScanMethod = E_ScanMethodContAna.Index;

			mdPointRate = 100.0;
			meAfGain = E_AfGainTypeContAna.Mid;
			meAfMode = E_AfModeTypeContAna.Select;
			mePickupDirType = E_PickupDirType.UpDown;
			mtDetectorDirType = true;
			mtStylusDirection = true;
			mtMeasPose = true;

			mtMeasDirType = true;
			mtDirectionType = true;

			mtIsEnableContDataTrans = true;

			mdLensMagnification = 0;
			mdExposureTime = 0;
			msLensRegistrationName = string.Empty;
			msLensSerialNumber = string.Empty;
			msAbnormalPointsRemovalFilterName = string.Empty;
			msAbnormalPointsRemovalMethod = string.Empty;
			meMeasurementMode = E_MeasurementModeOptscape.Surface;
			mdMaxValidData = 0;
			mdMinValidData = 0;
			meZAxisOriginPosition = E_ZAxisOriginPositionOptscape.LowestMeasurementPosition;
			mtIsPhaseCorrection = false;
		}

		public void CheckData()
		{
			// no setting
		}

		#region フロントエンド処理

		internal string MeasDirResKey
		{
			get
			{
				// MeasDirType true with DirectionType true gives Res_DirectionRight, and true with
				// false gives Res_DirectionLeft. MeasDirType false with DirectionType true gives
				// Res_DirectionUp, and false with false gives Res_DirectionDown.
				if (this.MeasDirType)
				{
					return this.DirectionType ? "Res_DirectionRight" : "Res_DirectionLeft";
				}
				else
				{
					return this.DirectionType ? "Res_DirectionUp" : "Res_DirectionDown";
				}
			}
		}
		internal string PickupDirTitleReskey
		{
			get
			{
				// Throws ArgumentException for any value other than the three named ones.
				// PickupDirReskey switches over the same enum, so a new PickupDirType value needs
				// a case in both.
				switch (PickupDirType)
				{
					case E_PickupDirType.UpDown: return "Res_PickupDirection";
					case E_PickupDirType.PlusMinus: return "Res_Polarity";
					case E_PickupDirType.InOut: return "Res_MeasPose";
					default: throw new ArgumentException("PickupDirType is illegal.");
				}
			}
		}
		internal string PickupDirReskey
		{
			get
			{
				switch (PickupDirType)
				{
					// UpDown and PlusMinus both read StylusDirection: true gives Res_DirDown or
					// Res_Plus, false gives Res_DirUp or Res_Minus. InOut reads MeasPose instead.
					case E_PickupDirType.UpDown: return StylusDirection ? "Res_DirDown" : "Res_DirUp";
					case E_PickupDirType.PlusMinus: return StylusDirection ? "Res_Plus" : "Res_Minus";
					case E_PickupDirType.InOut: return MeasPose ? "Res_MeasPoseIn" : "Res_MeasPoseOut";
					default: throw new ArgumentException("PickupDirType is illegal.");
				}
			}
		}
		internal string ScanMethodResKey
		{
			get { return this.ScanMethod == E_ScanMethodContAna.ScanAF ? "Res_ScanAF" : "Res_Index"; }
		}
		internal string AFGainResKey
		{
			get
			{
				// Low and Mid each get their own key. Any other value, including an undefined one,
				// falls through to Res_AfGainHigh without throwing.
				return this.meAfGain == E_AfGainTypeContAna.Low ? "Res_AfGainLow" :
					this.meAfGain == E_AfGainTypeContAna.Mid? "Res_AfGainMid": "Res_AfGainHigh";
			}
		}
		internal string AFModeResKey
		{
			// Select and Narrow get their own keys. Every other value shows as Res_AfModeWide.
			get { return this.meAfMode == E_AfModeTypeContAna.Select ? "Res_AfModeSelect" : this.meAfMode == E_AfModeTypeContAna.Narrow ? "Res_AfModeNarrow" : "Res_AfModeWide"; }
		}

		#region 測定条件設定　XMLファイル保存時の情報取り込み

		/// <summary>
		/// 測定条件設定　XMLファイル保存時の情報取り込み
		/// ContAna判別
		/// </summary>
		public void UpdateFormDataContAna_PickupDir()
		{
			// Overwrites whatever PickupDirType held and never yields PlusMinus. It should run
			// after DetectorDirType is final and before the pickup keys are read.
			if (DetectorDirType)
			{
				PickupDirType = E_PickupDirType.UpDown;
			}
			else
			{
				PickupDirType = E_PickupDirType.InOut;
			}
		}



        /// <summary>
        /// 測定条件設定　XMLファイル保存時の情報取り込み
        /// ContAna判別
        /// </summary>
        public void UpdateFormDataContAna_EdgeEndMeas()
        {
            // Copies EdgeMeas over the previous EdgeEndMeas and leaves EdgeStartMeas unchanged.
            EdgeEndMeas = EdgeMeas;
        }

        internal string EdgeStartEndMeas()
        {
            // Start and end both set gives Res_DoEdgeStartEnd. Start alone gives Res_DoEdgeStart,
            // end alone gives Res_DoEdgeEnd, and neither gives Res_DoNot.
            return EdgeStartMeas ? EdgeStartEndMeasStartON() : EdgeStartEndMeasStartOFF();
        }

        private string EdgeStartEndMeasStartON()
        {
            return EdgeEndMeas ? "Res_DoEdgeStartEnd" : "Res_DoEdgeStart";
        }

        private string EdgeStartEndMeasStartOFF()
        {
            return EdgeEndMeas ? "Res_DoEdgeEnd" : "Res_DoNot";
        }

        #endregion

        #region フォルダ一覧　ファイル選択適用

        /// <summary>
        /// ファイル一覧選択のクリック動作
        /// ContAnaオブジェクトに測定条件情報を上書き
        /// </summary>
        internal void SetMeasRondInfoRndAna(string strMachineName, double dRange, double dRadius, double dMeasAngle, int dMeasPoint, double dSpeed)
        {
            // A point count below 1 returns with no field changed, not even the machine name.
            if (dMeasPoint < 1)
            {
                return;
            }
            SetMeasRondInfoRnd(strMachineName, dRange, dRadius, dMeasAngle, dSpeed);
            // Pitch is the length divided by the point count. For example, length 5 with 10 points
            // gives 0.5. SetMeasRondInfoRnd must run first, because it sets mdMeasLength.
            mdMeasPitch = (mdMeasLength / dMeasPoint);
        }

        internal void SetMeasRondInfoRndSurfMeas(string strMachineName, double dRange, double dRadius, double dMeasAngle, int dMeasPoint, double dSpeed)
        {
            if (dMeasPoint < 1)
            {
                return;
            }
            SetMeasRondInfoRnd(strMachineName, dRange, dRadius, dMeasAngle, dSpeed);
            // Here the length is split into point-count minus one steps: length 5 with 10 points
            // gives 5/9 ≈ 0.556. With exactly 1 point the divisor is 0, so the double division
            // gives infinity, or NaN when the length is 0, and does not throw.
            mdMeasPitch = (mdMeasLength / (double)(dMeasPoint - 1));
        }

        /// <summary>
        /// Shared by both round variants. It sets machine name, range, speed and length but not
        /// pitch, which each caller computes afterwards from the new length.
        /// </summary>
        private void SetMeasRondInfoRnd(string strMachineName, double dRange, double dRadius, double dMeasAngle, double dSpeed)
        {
            msMachineName = strMachineName;
            mdMeasRange = dRange;
            // Circumference times dSpeed divided by 60. For example, radius 10 and dSpeed 6 give
            // 20π·6/60 = 2π ≈ 6.28.
            mdMeasSpeed = (dRadius * 2.0 * Math.PI) * dSpeed / 60.0;
            // Radius times angle, which is the arc length when the angle is in radians. For
            // example, radius 10 and angle 0.5 give 5.
            mdMeasLength = (dRadius * dMeasAngle);
        }

        internal void SetMeasRondInfoStrAna(string strMachineName, double dRange, double dMeasPitch,
                                         int dMeasPoint, double dSpeed)
        {
            if (dMeasPoint < 1)
            {
                return;
            }
            msMachineName = strMachineName;
            mdMeasRange = dRange;
            mdMeasSpeed = dSpeed;
            // Here the pitch is given and the length is derived from it: pitch 0.1 with 11 points
            // gives 1.0, and 1 point gives length 0.
            mdMeasLength = (dMeasPitch * (dMeasPoint - 1));
            mdMeasPitch = dMeasPitch;
        }

        #endregion
        #endregion
	}
}
