/*
 * Collects what is saved for one measurement: data settings, comments, roundness comments, stylus
 * settings, the start/end switch, and the X and Z resolutions. It also holds a 2D point array that
 * lives in memory only and is never written to XML. All sub-objects except the point array are
 * created when the object is built, and any of them can be swapped through its setter. CheckData
 * validates the comment, data and stylus parts in that order, and Init resets the data settings
 * and the stylus radius values.
 */
using System;

using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData
{
    /// <summary>
    /// ユーザが取得して保存する全てのデータ
    /// </summary>
    [Serializable]
    public class MeasureData
    {
        #region メンバ変数宣言

        /// <summary>
        /// Z方向表示すなわち始点終点切替え
        /// </summary>
        private bool mtDisplayDataVertical;

        /// <summary>
        /// データ情報
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private MeasureDataInfo moMeasDataInfo = new MeasureDataInfo();

        /// <summary>
        /// コメント情報
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private MeasureComment moMeasComment = new MeasureComment();

        /// <summary>
        /// 真円度コメント情報
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private MeasRondcomInfo moMeasRondcomInfo = new MeasRondcomInfo();

        /// <summary>
        /// スタイラス情報
        /// </summary>
        [NonSerialized] // XMLのシリアライズしない
        private MeasStylusInfo moMeasStylusInfo = new MeasStylusInfo();

        /// <summary>
        /// ２次元点群座標データ
        /// </summary>
        [NonSerialized]
        private PointArray2d moPoint2d;

        /// <summary>
        /// X方向分解能
        /// </summary>
        private double mdXResolution;

        /// <summary>
        /// Z方向分解能
        /// </summary>
        private double mdZResolution;

        #endregion メンバ変数宣言

        #region プロパティ
        
        /// <summary>
        /// データ情報
        /// </summary>
        [XmlElement(ElementName = "MeasDataInfo")]
        public MeasureDataInfo MeasDataInfo
        {
            get
            {
                // ImportData's version upgrade works through this object. It calls its
                // pickup-direction and start/end upgrade methods and overwrites its AF gain and AF
                // mode.
                return this.moMeasDataInfo;
            }
            set
            {
                // NonSerialized on the sub-object fields only excludes them from runtime binary
                // serialization. XmlSerializer still writes them through these public XmlElement
                // properties.
                this.moMeasDataInfo = value;
            }
        }

        /// <summary>
        /// コメント情報
        /// </summary>
        [XmlElement(ElementName = "MeasComment")]
        public MeasureComment MeasComment
        {
            get
            {
                return this.moMeasComment;
            }
            set
            {
                this.moMeasComment = value;
            }
        }

        /// <summary>
        /// 真円度コメント情報
        /// </summary>
        [XmlElement(ElementName = "MeasRondcomInfo")]
        public MeasRondcomInfo MeasRondcomInfo
        {
            get
            {
                // Roundness comments are saved with the rest, but CheckData skips them and Init
                // does not reset them.
                return this.moMeasRondcomInfo;
            }
            set
            {
                this.moMeasRondcomInfo = value;
            }
        }

        /// <summary>
        /// スタイラス情報
        /// </summary>
        [XmlElement(ElementName = "MeasStylusInfoData")]
        public MeasStylusInfo MeasStylusInfoData
        {
            get
            {
                // ImportData reads the arm length and average width through this property when
                // upgrading older documents, so it must not be null then.
                return this.moMeasStylusInfo;
            }
            set
            {
                this.moMeasStylusInfo = value;
            }
        }

        /// <summary>
        /// Z方向表示すなわち始点終点切替え
        /// </summary>
        [XmlElement(ElementName = "DisplayDataVertical")]
        public bool DisplayDataVertical
        {
            get
            {
                return this.mtDisplayDataVertical;
            }
            set
            {
                this.mtDisplayDataVertical = value;
            }
        }

        /// <summary>
        /// ２次元点群座標データ
        /// </summary>
        [XmlIgnore]
        public PointArray2d Point2d
        {
            get
            {
                // Starts as null, and nothing in this class creates it. XmlIgnore together with
                // NonSerialized keeps the points out of both XML and binary serialization, so they
                // must be supplied again after loading.
                return this.moPoint2d;
            }
            set
            {
                this.moPoint2d = value;
            }
        }

        /// <summary>
        /// X方向分解能
        /// </summary>
        [XmlElement(ElementName = "XResolution")]
        public double XResolution
        {
            get
            {
                // The resolutions are plain fields with no checker. They start at 0, and nothing
                // in this class limits them.
                return this.mdXResolution;
            }
            set
            {
                this.mdXResolution = value;
            }
        }

        /// <summary>
        /// Z方向分解能
        /// </summary>
        [XmlElement(ElementName = "ZResolution")]
        public double ZResolution
        {
            get
            {
                return this.mdZResolution;
            }
            set
            {
                this.mdZResolution = value;
            }
        }

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// データチェック
        /// </summary>
        public void CheckData()
        {
            // The parts are checked in the order comment, data, stylus. Each must be non-null or a
            // NullReferenceException stops the checks that follow it.
            this.MeasComment.CheckData();
            this.MeasDataInfo.CheckData();
            this.MeasStylusInfoData.CheckData();
        }
        
        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Only the data settings and the stylus radius values are reset. Comments, roundness
            // comments, general stylus info, the resolutions, DisplayDataVertical and Point2d keep
            // their values.
            this.MeasDataInfo.Init();
            this.MeasStylusInfoData.MeasStylusRadiusInfo.Init();
        }
        #endregion メソッド
    }
}
