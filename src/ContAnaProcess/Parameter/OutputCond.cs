/*
 * Carries the output settings of one correction parameter: a name, a display flag, a collation
 * category, and whether and how its dimension line is drawn. Each setting lives in a private
 * readonly checker object, and a public property forwards to that object's Data so XML
 * serialization sees plain values. Defaults come from the field initialisers: an empty name,
 * display on, category None, dimension line hidden and line type MeasureValue.
 * SummarizedCollationType derives a coarser category from CollationType, and Copy transfers every
 * stored setting.
 */
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

using System;
using System.Xml.Serialization;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter
{
    /// <summary>
    /// 補正パラメータ出力条件クラス
    /// </summary>
    [Serializable]
    public class OutputCond
    {
        /// <summary> パラメータ名 </summary>
        [NonSerialized]
        private readonly CheckString moCheckParameterName = new CheckString("", 0, 80);

        /// <summary>
        /// パラメータ名を取得します。
        /// </summary>
        public CheckString CheckParameterName
        {
            get { return this.moCheckParameterName; }
        }

        /// <summary>
        /// パラメータ名を取得または設定します。
        /// </summary>
        [XmlElement(ElementName = "ParameterName")]
        public string ParameterName
        {
            // Forwards to the checker, so this property and CheckParameterName.Data always read
            // the same string.
            get { return this.CheckParameterName.Data; }
            set { this.CheckParameterName.Data = value; }
        }

        /// <summary> 表示フラグ </summary>
        [NonSerialized] 
        private readonly CheckBool moCheckDisplayFlag = new CheckBool(true);

        /// <summary>
        /// 表示フラグを取得します。
        /// </summary>
        public CheckBool CheckDisplayFlag
        {
            get { return this.moCheckDisplayFlag; }
        }

        /// <summary>
        /// 表示フラグを取得または設定します。
        /// </summary>
        [XmlElement(ElementName = "DisplayFlag")]
        public bool DisplayFlag
        {
            // Defaults to true here, unlike the other flag in this class, so a new output
            // condition is displayed unless told otherwise.
            get { return this.CheckDisplayFlag.Data; }
            set { this.CheckDisplayFlag.Data = value; }
        }

        /// <summary> 照合分類</summary>
        [NonSerialized]
        private readonly CheckEnum<E_CollationType> moCheckCollationType = new CheckEnum<E_CollationType>(E_CollationType.None);

        /// <summary>
        /// 照合分類を取得します。
        /// </summary>
        public CheckEnum<E_CollationType> CheckCollationType
        {
            get { return this.moCheckCollationType; }
        }

        /// <summary>
        /// 照合分類を取得または設定します。
        /// </summary>
        public E_CollationType CollationType
        {
            // Unlike its siblings, this property has no XmlElement attribute, but XmlSerializer
            // still writes public read-write properties, so it appears under the element name
            // CollationType.
            get { return this.moCheckCollationType.Data; }
            set { this.moCheckCollationType.Data = value; }
        }

        /// <summary>
        /// 照合分類(総和)を取得します。
        /// </summary>
        [XmlIgnore]
        public E_CollationType SummarizedCollationType
        {
            get
            {
                // Folds the eleven tolerance categories into one: GeneralTolerance and
                // ToleranceCustom1 to ToleranceCustom10 all come back as GeneralTolerance, so for
                // example ToleranceCustom7 yields GeneralTolerance.
                switch (this.CollationType)
                {
                    case E_CollationType.GeneralTolerance:
                    case E_CollationType.ToleranceCustom1:
                    case E_CollationType.ToleranceCustom2:
                    case E_CollationType.ToleranceCustom3:
                    case E_CollationType.ToleranceCustom4:
                    case E_CollationType.ToleranceCustom5:
                    case E_CollationType.ToleranceCustom6:
                    case E_CollationType.ToleranceCustom7:
                    case E_CollationType.ToleranceCustom8:
                    case E_CollationType.ToleranceCustom9:
                    case E_CollationType.ToleranceCustom10:
                        return E_CollationType.GeneralTolerance;

                    default:
                        break;
                }

                // Any other category, None included, passes through unchanged, so a tolerance
                // category is folded only if it is listed above.
                return this.CollationType;
            }
        }

        /// <summary> 寸法線表示可否フラグ </summary>
        [NonSerialized]
        private readonly CheckBool moCheckDimensionLineVisibled = new CheckBool(false);

        /// <summary>
        /// 寸法線表示可否フラグを取得します。
        /// </summary>
        public CheckBool CheckDimensionLineVisibled
        {
            get { return this.moCheckDimensionLineVisibled; }
        }

        /// <summary>
        /// 寸法線表示可否フラグを取得または設定します。
        /// </summary>
        [XmlElement(ElementName = "DimensionLineVisibled")]
        public bool DimensionLineVisibled
        {
            // Starts false, so dimension lines stay hidden until set; the stored DimensionLineType
            // is kept independently of this flag.
            get { return this.CheckDimensionLineVisibled.Data; }
            set { this.CheckDimensionLineVisibled.Data = value; }
        }

        /// <summary> 寸法線描画種別 </summary>
        [NonSerialized] 
        private readonly CheckEnum<E_DimensionLineType> moCheckDimensionLineType = new CheckEnum<E_DimensionLineType>(E_DimensionLineType.MeasureValue);

        /// <summary>
        /// 寸法線描画種別を取得します。
        /// </summary>
        public CheckEnum<E_DimensionLineType> CheckDimensionLineType
        {
            get { return this.moCheckDimensionLineType; }
        }

        /// <summary>
        /// 寸法線描画種別を取得または設定します。
        /// </summary>
        [XmlElement(ElementName = "DimensionLineType")]
        public E_DimensionLineType DimensionLineType
        {
            // Starts as MeasureValue; like CollationType, it reads the field directly rather than
            // through the public checker property, which returns the same object.
            get { return this.moCheckDimensionLineType.Data; }
            set { this.moCheckDimensionLineType.Data = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OutputCond(){}

        /// <summary>
        /// 各メンバの値を他インスタンスからコピー
        /// </summary>
        /// <param name="obj">コピーするインスタンス</param>
        public void Copy(OutputCond obj)
        {
            // Copies all five stored settings through their setters, leaving this instance's
            // checker objects in place. SummarizedCollationType needs no copy because it is
            // recomputed from CollationType. A null obj throws NullReferenceException.
            this.ParameterName = obj.ParameterName;
            this.DisplayFlag = obj.DisplayFlag;
            this.DimensionLineVisibled = obj.DimensionLineVisibled;
            this.DimensionLineType = obj.DimensionLineType;
            this.CollationType = obj.CollationType;
        }

        /// <summary>
        /// 各メンバをチェックするメソッドです。
        /// </summary>
        public void CheckData()
        {
        }
    }
}
