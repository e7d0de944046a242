/*
 * Holds one cell of a tolerance table: a nominal length, an upper and a lower tolerance limit, and
 * a length type that decides how the limits are checked, formatted and shown. Each value sits in
 * an ICheckDouble checker, and the public double properties read and write through those checkers
 * for XML output. ChengeFormat rebuilds the two limit checkers with a new unit, range and decimal
 * count whenever LengthType is set, carrying the current values across. CheckData enforces the
 * rules between the two limits, and DisplayWord and DisplayWordNominalLength turn the values into
 * list text through UnitManager.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

using System.Text;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data
{
    /// <summary>
    /// トレランス公差一覧テーブルの各セル
    /// </summary>
    [System.Serializable]
    public class Tolerance : IListControlItem
    {
        /// <summary>名義長さの最大値</summary>
        internal const double MaxNominalLength = 100000000.0;

        /// <summary>名義長さの最小値</summary>
        internal const double MinNominalLength = 0.0;

        /// <summary>設定値（mm）の最大値</summary>
        internal const double MaxLengthValue = 9999999.9999;

        /// <summary>設定値（mm）の最小値</summary>
        internal const double MinLengthValue = -9999999.9999;

        /// <summary>設定値（rad）の最大値</summary>
        internal const double MaxAngleValue = 2 * System.Math.PI;

        /// <summary>設定値（rad）の最小値</summary>
        internal const double MinAngleValue = -2 * System.Math.PI;

        /// <summary>設定値（mm）の最大値</summary>
        internal const double MaxStraightnessValue = 9999999.9999;

        /// <summary>設定値（mm）の最小値</summary>
        internal const double MinStraightnessValue = 0.0;

        /// <summary>設定値（none）の最大値</summary>
        internal const double MaxOperationValue = 100000.0;

        /// <summary>設定値（none）の最小値</summary>
        internal const double MinOperationValue = -100000.0;

        /// <summary>種類</summary>
        [System.NonSerialized]
        private E_ToleranceLengthType meType;

        /// <summary>名義長さ</summary>
        [System.NonSerialized]
        private ICheckDouble mdNominalLength = new CheckDoubleContAna
                (0.0, MinNominalLength, MaxNominalLength, 4, UnitManager.E_ValueType.mm);

        /// <summary>公差上限値</summary>
        [System.NonSerialized]
        private ICheckDouble mdUpperLimit = new CheckDoubleContAna(0.0, MinLengthValue, MaxLengthValue, 4, UnitManager.E_ValueType.mm);

        /// <summary>公差下限値</summary>
        [System.NonSerialized]
        private ICheckDouble mdLowerLimit = new CheckDoubleContAna(0.0, MinLengthValue, MaxLengthValue, 4, UnitManager.E_ValueType.mm);

        /// <summary>
        /// 公差データ変更時に通知するデリゲート
        /// </summary>
        internal delegate void ToleranceDataChengeDelegate();

        /// <summary>
        /// 公差データ変更時のイベントデリゲート
        /// </summary>
        private ToleranceDataChengeDelegate moNominalLengthChenge;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Tolerance()
        {
            // Runs ChengeFormat for the enum's default type, so the limit checkers match that type
            // before any value is set; the nominal-length checker keeps the mm format from its
            // field initializer.
            this.ChengeFormat();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dStartRange">先頭値もしくは線幅の下限値</param>
        /// <param name="dUpperLimit">公差上限値</param>
        /// <param name="dLowerLimit">公差下限値</param>
        /// <param name="eType">設定種別</param>
        public Tolerance(double dStartRange, double dUpperLimit, double dLowerLimit, E_ToleranceLengthType eType)
        {
            // Values are stored first and LengthType last because ChengeFormat rebuilds the limit
            // checkers from their current Data, so dUpperLimit and dLowerLimit are carried into
            // checkers with the range and decimals of eType.
            this.NominalLength = dStartRange;
            this.UpperLimit = dUpperLimit;
            this.LowerLimit = dLowerLimit;
            this.LengthType = eType;
        }

        /// <summary>
        /// 種類
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = nameof(LengthType))]
        public E_ToleranceLengthType LengthType
        {
            get { return this.meType; }
            // The new type is stored before the checkers are rebuilt, because ChengeFormat
            // switches on LengthType.
            set { this.meType = value; this.ChengeFormat(); }
        }

        /// <summary>
        /// 名義長さ。XMLの外部出力に使用します
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = nameof(NominalLength))]
        public double NominalLength
        {
            get { return this.mdNominalLength.Data; }
            // Assignment goes through the checker's Data setter; this checker was built with range
            // 0 to 100000000, four decimals and mm, and ChengeFormat never replaces it.
            set { this.mdNominalLength.Data = value; }
        }

        /// <summary>
        /// 使用単位変換された 名義長さ 数値型
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ICheckDouble CheckDoubleNominalLength
        {
            get { return this.mdNominalLength; }
        }

        /// <summary>
        /// 公差上限値。XMLの外部出力に使用します
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = nameof(UpperLimit))]
        public double UpperLimit
        {
            get { return this.mdUpperLimit.Data; }
            // Writes into whichever checker ChengeFormat last installed, so the range and decimals
            // that apply depend on the current LengthType.
            set { this.mdUpperLimit.Data = value; }
        }

        /// <summary>
        /// 使用単位変換された 公差上限値 数値型
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ICheckDouble CheckDoubleUpperLimit
        {
            get { return this.mdUpperLimit; }
            // ChengeFormat replaces the checker through this setter, so a reference obtained
            // earlier still points at the old checker with the old format.
            set { this.mdUpperLimit = value; }
        }

        /// <summary>
        /// 公差下限値。XMLの外部出力に使用します
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = nameof(LowerLimit))]
        public double LowerLimit
        {
            get { return this.mdLowerLimit.Data; }
            set { this.mdLowerLimit.Data = value; }
        }

        /// <summary>
        /// 使用単位変換された 公差下限値 数値型
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal ICheckDouble CheckDoubleLowerLimit
        {
            get { return this.mdLowerLimit; }
            set { this.mdLowerLimit = value; }
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="oOriginal">オリジナル</param>
        internal void Copy(Tolerance oOriginal)
        {
            // Same order as the four-argument constructor: the limits are copied before LengthType
            // so that ChengeFormat carries them into checkers for the copied type.
            this.NominalLength = oOriginal.NominalLength;
            this.UpperLimit = oOriginal.UpperLimit;
            this.LowerLimit = oOriginal.LowerLimit;
            this.LengthType = oOriginal.LengthType;
        }

        /// <summary>
        /// クローンメソッド
        /// </summary>
        /// <returns>公差</returns>
        internal Tolerance Clone()
        {
            // The parameterless constructor formats the checkers for the default type, and Copy
            // then sets the values and the type, rebuilding the limit checkers.
            Tolerance clone = new Tolerance();
            clone.Copy(this);
            return clone;
        }

        /// <summary>
        /// データを確認する
        /// </summary>
        internal void CheckData()
        {
            // A None cell is never checked, whatever its limits hold.
            if (this.meType == E_ToleranceLengthType.None)
            {
                return;
            }

            switch (this.meType)
            {
                // Straightness, parallelism and circumferential runout are one-sided: only a
                // negative upper limit fails, for example upper -0.01 throws while upper 0 passes,
                // and the lower limit is not looked at.
                case E_ToleranceLengthType.StraightnessAndParallelism:
                case E_ToleranceLengthType.RunoutCircumference:
                    if (JudgeConstant.IsGreaterThan(0.0, this.UpperLimit) == true)
                    {
                        throw new TimsErrorException("E0101016");
                    }

                    break;
                default:
                    // Every other type needs the lower limit strictly below the upper one,
                    // compared through JudgeConstant: upper 0.1 with lower 0.1 throws, while upper
                    // 0.2 with lower -0.1 passes.
                    if (JudgeConstant.IsGreaterEqual(this.LowerLimit, this.UpperLimit) == true)
                    {
                        throw new TimsErrorException("E0101016");
                    }

                    break;
            }
        }

        /// <summary>
        /// 公差データ変更時のイベントデリゲート
        /// </summary>
        internal ToleranceDataChengeDelegate NominalLengthChenge
        {
            get
            {
                return this.moNominalLengthChenge;
            }

            set
            {
                this.moNominalLengthChenge = value;
            }
        }

        /// <summary>
        /// 公差上限　下限　存在リスト表示
        /// </summary>
        public string DisplayWord
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                // Each limit gets its own converter from its checker's ValueType, which
                // ChengeFormat set from LengthType, so the text uses the unit of the current type.
                IUnitChange oUnitUpperLimit = UnitManager.UnitChange(this.CheckDoubleUpperLimit.ValueType);
                IUnitChange oUnitLowerLimit = UnitManager.UnitChange(this.CheckDoubleLowerLimit.ValueType);

                // Length, Angle, Operation and Ratio show both limits as label[value unit]
                // label[value unit]; every other type, including LengthAndRunoutCircumference and
                // None, shows only the upper value with its unit and no label.
                switch (this.meType)
                {
                    // 上下を表示する
                    case E_ToleranceLengthType.Length:
                    case E_ToleranceLengthType.Angle:
                    case E_ToleranceLengthType.Operation:
                    case E_ToleranceLengthType.Ratio:
                        sb.Append(ResManager.GetString("Res_Tolerance_Upper"));
                        sb.Append("[");
                        sb.Append(oUnitUpperLimit.ToSystemString(this.CheckDoubleUpperLimit.Data));
                        sb.Append(oUnitUpperLimit.UnitString);
                        sb.Append("]");
                        sb.Append(" ");
                        sb.Append(ResManager.GetString("Res_Tolerance_Lower"));
                        sb.Append("[");
                        sb.Append(oUnitLowerLimit.ToSystemString(this.CheckDoubleLowerLimit.Data));
                        sb.Append(oUnitLowerLimit.UnitString);
                        sb.Append("]");
                        break;
                    default:
                        sb.Append(oUnitUpperLimit.ToSystemString(this.CheckDoubleUpperLimit.Data));
                        sb.Append(oUnitUpperLimit.UnitString);
                        break;
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// AEVMにて使用する値。本データを設定することによりリストアイテムに表示を行なう。
        /// </summary>
        public object Value
        {
            // Returns the cell itself, so a list control reading this value gets the Tolerance
            // object rather than a snapshot of its values.
            get { return this; }
        }

        /// <summary>
        /// 名義長さ 表示文字列
        /// </summary>
        public string DisplayWordNominalLength
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                // The nominal-length checker is built with mm and never replaced, so this text
                // uses the mm converter for every LengthType.
                IUnitChange oUnitNominalLength = UnitManager.UnitChange(this.CheckDoubleNominalLength.ValueType);

                sb.Append(oUnitNominalLength.ToSystemString(this.CheckDoubleNominalLength.Data));
                sb.Append(oUnitNominalLength.UnitString);

                return sb.ToString();
            }
        }

        /// <summary>
        /// 設定種別に応じて数値入力値のバリデーションを変更する
        /// </summary>
        private void ChengeFormat()
        {
            // Defaults are mm, range 0 to 0 and four decimals; each case below overrides the unit
            // and range, and Operation and Ratio raise the decimals to seven.
            UnitManager.E_ValueType eValueType = UnitManager.E_ValueType.mm;
            double dMinValue = 0, dMaxValue = 0;
            int iDotLength_U = 4, iDotLength_L = 4;
            switch (this.LengthType)
            {
                case E_ToleranceLengthType.Length:
                case E_ToleranceLengthType.LengthAndRunoutCircumference:
                    eValueType = UnitManager.E_ValueType.mm;
                    dMinValue = MinLengthValue;
                    dMaxValue = MaxLengthValue;
                    break;
                // Runout and straightness use um and a lower bound of zero at the checker,
                // matching the one-sided rule in CheckData.
                case E_ToleranceLengthType.RunoutCircumference:
                    eValueType = UnitManager.E_ValueType.um;
                    dMinValue = 0.0;
                    dMaxValue = MaxLengthValue;
                    break;
                case E_ToleranceLengthType.Angle:
                    eValueType = UnitManager.E_ValueType.Rad;
                    dMinValue = MinAngleValue;
                    dMaxValue = MaxAngleValue;
                    break;
                case E_ToleranceLengthType.StraightnessAndParallelism:
                    eValueType = UnitManager.E_ValueType.um;
                    dMinValue = 0.0;
                    dMaxValue = MaxStraightnessValue;
                    break;
                case E_ToleranceLengthType.Operation:
                    eValueType = UnitManager.E_ValueType.none;
                    dMinValue = MinOperationValue;
                    dMaxValue = MaxOperationValue;
                    iDotLength_U = 7;
                    iDotLength_L = 7;
                    break;
                case E_ToleranceLengthType.Ratio:
                    eValueType = UnitManager.E_ValueType.none;
                    dMinValue = MinOperationValue;
                    dMaxValue = MaxOperationValue;
                    iDotLength_U = 7;
                    iDotLength_L = 7;
                    break;
                // None leaves the current limit checkers as they are, so a cell switched to None
                // keeps the format of its previous type.
                case E_ToleranceLengthType.None:
                    return;
                default:
                    throw new System.ArgumentException("Invalid LengthType");
            }

            // New checkers are created around the existing Data so values survive a type change,
            // and the upper and lower limits always share one unit and range.
            this.CheckDoubleUpperLimit = new CheckDoubleContAna(this.CheckDoubleUpperLimit.Data, dMinValue, dMaxValue, iDotLength_U, eValueType);
            this.CheckDoubleLowerLimit = new CheckDoubleContAna(this.CheckDoubleLowerLimit.Data, dMinValue, dMaxValue, iDotLength_L, eValueType);
        }
    }
}
