/*
 * Keeps one contour-analysis result value together with its output conditions, its optional
 * collation criterion, its dimension-line label and drawing state, and its Q-DAS export settings,
 * and turns them into display strings and pass/fail judgements. Subclasses pass the value-check
 * object, a resource key and the optional criterion, dimension-line condition and drawing objects
 * to the constructor, which also fills QDasParamItem from a common default. Most read-only members
 * first test that CalcCollationCond is non-null and then test OutputCond's collation type. Nominal
 * and deviation members use CollationType, while limits, over quantity and Status use
 * SummarizedCollationType. Text goes through either UnitManager's system-unit converter or
 * ContAnaUnitTool's standard-value conversion. MakeLabel builds the dimension-line text from these
 * strings, and DrawDimensionLine hands that text to the DimensionLineDraw object.
 */
using System;
using System.Text;
using System.Drawing;
using System.Xml.Serialization;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.Document;
using Brasanor.Selrazo.Tims.Document.Statistics;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.KfieldDefinition;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.DimensionLineElementLabel;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.QDasOutputSettingPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter
{
    /// <summary>
    /// 輪郭解析パラメータの基本となります。
    /// </summary>
    [Serializable]
    public abstract class ParameterValue : IResultParamData, IOperationData, IToleranceParam, IDimensionLineParam, IQDasOutputSettingParam
    {
        public const int NominalLength = 8;

        /// <summary>
        /// 解析実績値の判定クラス
        /// </summary>
        [NonSerialized]
        private readonly CheckDoubleContAna moCheckActual;

        /// <summary>
        /// 判定基準（判定許容値）のインスタンスを作成します。
        /// </summary>
        public abstract void InitCollationInfo();
        /// <summary>
        /// 公差.
        /// </summary>
        [XmlIgnore]
        public abstract E_ToleranceLengthType ToleranceLengthType { get; }
        /// <summary>
        /// 解析条件情報
        /// データ演算に使用する演算量を表す</summary>
        public abstract double OperationData { get; }
        /// <summary>
        /// =判定条件があれば、判定項目を返す=
        /// </summary>
        public E_CollationType CollationType
        {
            get
            {
                // With no collation criterion there is nothing to judge, so None is returned even
                // when OutputCond holds another type. Otherwise OutputCond's stored type is
                // returned as is.
                if (this.CalcCollationCond == null)
                {
                    return E_CollationType.None;
                }

                return this.OutputCond.CollationType;
            }
        }

        /// <summary>
        /// OutputCondパラメータ名
        /// なければ、項目名
        /// </summary>
        public string Symbol
        {
            get
            {
                // ParameterName is trimmed only for the emptiness test, so a blank or
                // whitespace-only name falls back to the localized text for ResKey. A non-blank
                // name is returned untrimmed.
                if (string.IsNullOrEmpty(this.OutputCond.ParameterName.Trim()))
                {
                    return ResManager.GetString(ResKey);
                }
                else
                {
                    return this.OutputCond.ParameterName;
                }
            }
        }
        /// <summary>
        /// 解析実績値
        ///
        /// チェック情報
        /// </summary>
        public CheckDoubleContAna CheckActual
        {
            get
            {
                // The backing field is set only by the constructor and is marked NonSerialized.
                // Actual, ValueType, Digit and every actual-value string read through this object.
                return moCheckActual;
            }
        }

        /// <summary>
        /// 解析実績値を取得または設定します。
        /// </summary>
        [XmlElement(ElementName = "Actual")]
        public virtual double Actual
        {
            get
            {
                // Actual keeps no storage of its own. Both accessors forward to CheckActual.Data,
                // so the XML "Actual" element is written from and read into the check object.
                return CheckActual.Data;
            }
            set
            {
                CheckActual.Data = value;
            }
        }

        /// <summary>
        /// UnitManager.E_ValueType
        /// </summary>
        [XmlIgnore]
        public UnitManager.E_ValueType ValueType
        {
            get
            {
                // This value type picks the unit converter that Digit, Unit, the over-quantity
                // text and the tolerance-bound strings use.
                return CheckActual.ValueType;
            }
        }

        /// <summary>
        /// システム単位での小数点以下桁数
        /// </summary>
        [XmlIgnore]
        public int Digit
        {
            // CheckActual.Digit is the stored digit count. The converter for ValueType maps it to
            // the number of decimals shown in the current system unit.
            get { return UnitManager.UnitChange(ValueType).CalcDigit(CheckActual.Digit); }
        }

        /// <summary>
        /// 実績文字列取得
        /// </summary>
        public string ActualToSystemString
        {
            get
            {
                return CheckActual.ToSystemString();
            }
        }

        /// <summary>
        /// 実績(単位付き)文字列
        /// </summary>
        public string ActualToSystemStringUnit
        {
            get
            {
                // The unit suffix from CheckActual is joined directly to the formatted number,
                // with no separator.
                return ActualToSystemString + CheckActual.UnitString();
            }
        }

        /// <summary>
        /// 寸法文字列取得
        /// </summary>
        public string NominalToSystemString
        {
            get
            {
                // The nominal is shown only when a criterion exists and CollationType is not None.
                // The empty string returned otherwise is what the unit variant tests before it
                // adds a suffix.
                if (this.CalcCollationCond != null && this.OutputCond.CollationType != E_CollationType.None)
                {
                    // The converter comes from the nominal's own check object, not from
                    // CheckActual, so the nominal is formatted in the unit that belongs to it.
                    var oUntc = UnitManager.UnitChange(this.CalcCollationCond.CheckNominal.ValueType);
                    return oUntc.ToSystemString(this.CalcCollationCond.Nominal);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 寸法(単位付き)文字列取得
        /// </summary>
        public string NominalToSystemStringUnit
        {
            get
            {
                string tRet = NominalToSystemString;

                // An empty string means no nominal applies, so no unit suffix is added and the
                // result stays empty.
                if (!string.IsNullOrEmpty(tRet))
                {
                    return tRet + this.CalcCollationCond.CheckNominal.UnitString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 偏差文字列取得
        /// </summary>
        public string DeviationToSystemString
        {
            get
            {
                if (this.CalcCollationCond != null && this.OutputCond.CollationType != E_CollationType.None)
                {
                    // CalcCollationCond derives the deviation from the current Actual. The result
                    // is formatted in CheckActual's unit, because a deviation shares the unit of
                    // the measured value.
                    var oUntc = UnitManager.UnitChange(CheckActual.ValueType);
                    return oUntc.ToSystemString(this.CalcCollationCond.Deviation(this.Actual));
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 偏差(単位付き)文字列取得
        /// </summary>
        public string DeviationToSystemStringUnit
        {
            get
            {
                string tRet = DeviationToSystemString;

                if (!string.IsNullOrEmpty(tRet))
                {
                    // The suffix comes from the converter for CheckActual's value type. The
                    // nominal variant asks CheckNominal instead.
                    return tRet + UnitManager.UnitChange(CheckActual.ValueType).UnitString;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 判定基準が有効の場合使用する
        ///
        /// 偏差を返す
        /// </summary>
        public double Deviation
        {
            get
            {
                // The 0.0 returned when no criterion applies cannot be told apart from a real zero
                // deviation by value alone. CollationType shows which case holds.
                if (this.CalcCollationCond != null && this.OutputCond.CollationType != E_CollationType.None)
                {
                    return this.CalcCollationCond.Deviation(this.Actual);
                }

                return 0.0;
            }
        }

        /// <summary>
        /// 上限値文字列取得
        /// </summary>
        public string UpperToSystemString
        {
            get
            {
                // The limit is read only when CalcCollationCond is set and the type is
                // UpperLower or GeneralTolerance.
                if (this.CalcCollationCond != null && (this.OutputCond.SummarizedCollationType == E_CollationType.UpperLower || this.OutputCond.SummarizedCollationType == E_CollationType.GeneralTolerance))
                {
                    // CheckUpper formats its own stored limit with its own digits.
                    // UppertoleranceToSystemString instead adds Upper to Nominal to give an
                    // absolute bound.
                    return this.CalcCollationCond.CheckUpper.ToSystemString();

                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 上限値(単位付き)文字列取得
        /// </summary>
        public string UpperToSystemStringUnit
        {
            get
            {
                string tRet = UpperToSystemString;

                if (!string.IsNullOrEmpty(tRet))
                {
                    // This line is reached only when UpperToSystemString returned text, which
                    // means CalcCollationCond is non-null and a limit type is active.
                    return tRet + this.CalcCollationCond.CheckUpper.UnitString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Builds the same text as UpperToSystemStringUnit but skips the null and collation-type
        /// checks. MakeLabelTolerance uses it so the label shows the upper limit whatever the
        /// summarized type is. It reads CalcCollationCond directly, so a criterion must be present.
        /// </summary>
        private string UpperToSystemStringUnitNoCheck
        {
            get
            {
                string tRet = this.CalcCollationCond.CheckUpper.ToSystemString();
                if (!string.IsNullOrEmpty(tRet))
                {
                    return tRet + this.CalcCollationCond.CheckUpper.UnitString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 上限値を返します。
        /// </summary>
        public double Upper
        {
            get
            {
                // Returns the raw value held by CheckUpper when limits apply, and 0.0 otherwise.
                // MakeOverQuantity and Status read CalcCollationCond.Upper instead.
                if (this.CalcCollationCond != null && (this.OutputCond.SummarizedCollationType == E_CollationType.UpperLower || this.OutputCond.SummarizedCollationType == E_CollationType.GeneralTolerance))
                {
                    return this.CalcCollationCond.CheckUpper.Data;
                }

                return 0.0;
            }
        }

        /// <summary>
        /// 下限値文字列取得
        /// </summary>
        public string LowerToSystemString
        {
            get
            {
                if (this.CalcCollationCond != null && (this.OutputCond.SummarizedCollationType == E_CollationType.UpperLower || this.OutputCond.SummarizedCollationType == E_CollationType.GeneralTolerance))
                {
                    // Mirrors UpperToSystemString with the same gate: the lower limit text comes
                    // from CheckLower's own formatting.
                    return this.CalcCollationCond.CheckLower.ToSystemString();

                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 下限値(単位付き)文字列取得
        /// </summary>
        public string LowerToSystemStringUnit
        {
            get
            {
                string tRet = LowerToSystemString;

                if (!string.IsNullOrEmpty(tRet))
                {
                    // This line is reached only after LowerToSystemString returned text, so
                    // CalcCollationCond is known to be non-null here.
                    return tRet + this.CalcCollationCond.CheckLower.UnitString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Lower-limit counterpart of UpperToSystemStringUnitNoCheck. It has no gate and needs
        /// CalcCollationCond to be set.
        /// </summary>
        private string LowerToSystemStringUnitNoCheck
        {
            get
            {
                string tRet = this.CalcCollationCond.CheckLower.ToSystemString();
                if (!string.IsNullOrEmpty(tRet))
                {
                    return tRet + this.CalcCollationCond.CheckLower.UnitString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 下限値を返します。
        /// </summary>
        public double Lower
        {
            get
            {
                // Returns the raw lower limit from CheckLower.Data when limits apply, and 0.0
                // otherwise.
                if (this.CalcCollationCond != null && (this.OutputCond.SummarizedCollationType == E_CollationType.UpperLower || this.OutputCond.SummarizedCollationType == E_CollationType.GeneralTolerance))
                {
                    return this.CalcCollationCond.CheckLower.Data;
                }

                return 0.0;
            }
        }

        /// <summary>
        /// 公差上限値
        /// </summary>
        public string UppertoleranceToSystemString
        {
            get
            {
                if (this.CalcCollationCond != null && (this.OutputCond.SummarizedCollationType == E_CollationType.UpperLower || this.OutputCond.SummarizedCollationType == E_CollationType.GeneralTolerance))
                {
                    var oUntc = UnitManager.UnitChange(this.ValueType);
                    // Adds the signed upper tolerance to the nominal to give the absolute upper
                    // bound. For example, nominal 10.0 with Upper 0.05 formats 10.05 in the unit
                    // of ValueType.
                    return oUntc.ToSystemString(this.CalcCollationCond.Nominal + this.CalcCollationCond.Upper);

                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 公差下限値
        /// </summary>
        public string LowertoleranceToSystemString
        {
            get
            {
                if (this.CalcCollationCond != null && (this.OutputCond.SummarizedCollationType == E_CollationType.UpperLower || this.OutputCond.SummarizedCollationType == E_CollationType.GeneralTolerance))
                {
                    var oUntc = UnitManager.UnitChange(this.ValueType);
                    // Lower is added, not subtracted, so it carries its own sign. For example,
                    // nominal 10.0 with Lower -0.03 formats 9.97.
                    return oUntc.ToSystemString(this.CalcCollationCond.Nominal + this.CalcCollationCond.Lower);

                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 単位付き
        /// </summary>
        public string OverQuantityUnit
        {
            get
            {
                // Gives the over quantity in system units with the unit suffix. This is the form
                // MakeLabel puts after "o=".
                return this.MakeOverQuantity(true, true);
            }
        }

        /// <summary>
        /// 単位なし
        /// </summary>
        public string OverQuantitySystem
        {
            get
            {
                // Gives the same system-unit text as OverQuantityUnit without the unit suffix.
                return this.MakeOverQuantity(true, false);
            }
        }

        /// <summary>
        /// 引数指定で返す
        /// </summary>
        /// <param name="tSystem">システム単位系で返却する場合: true</param>
        /// <param name="tUnit">単位系で返却する場合: true</param>
        /// <returns>判定</returns>
        public string MakeOverQuantity(bool tSystem, bool tUnit)
        {
            // The result is either the amount by which a limit is exceeded, as a formatted number,
            // or a run of + or - marks that places the value inside its tolerance. An empty string
            // means the value was not judged.
            string ret = string.Empty;

            //  判定条件が設定されていなければ判定していない
            if (this.CalcCollationCond == null) { return ret; }
            // Only UpperLower and GeneralTolerance criteria are judged. Any other summarized type
            // returns the empty string.
            if (this.OutputCond.SummarizedCollationType != E_CollationType.UpperLower && this.OutputCond.SummarizedCollationType != E_CollationType.GeneralTolerance) { return ret; }

            // Deviation is computed from Actual by the criterion. Upper and Lower are the signed
            // tolerance offsets used by every branch below.
            double dDeviation = this.CalcCollationCond.Deviation(this.Actual);
            double dUpper = this.CalcCollationCond.Upper;
            double dLower = this.CalcCollationCond.Lower;

            // Parallelism, straightness and roundness are checked against the upper limit only,
            // and inside tolerance they produce only + marks.
            if (this is Length.Deviation.ValueParallelism || this is Length.Deviation.ValueStraightness || this is Length.Deviation.ValueRoundness)
            {
                // IsZero is virtual, so a subclass can change what counts as no measurement. A
                // zero deviation is then reported as not judged.
                if (IsZero(dDeviation))
                {
                    // 計測値がない場合は判定しない
                    return ret;
                }

                // Above the upper limit the excess is returned as a number. For example, deviation
                // 0.012 with upper 0.010 gives the text for 0.002.
                if (JudgeConstant.IsLessThan(dUpper, dDeviation))
                {
                    // 計測値と基準値を算出
                    return this.OverQuantityValue(tSystem, tUnit, dDeviation - dUpper);
                }
                else if (dDeviation > 0)
                {
                    // Inside the limit, the rate is the share of the upper tolerance used. For
                    // example, 0.006 / 0.010 = 0.6, which RateString turns into "+++". A negative
                    // deviation leaves the result empty.
                    double dRate = dDeviation / dUpper;
                    string sMark = "+";
                    ret = this.RateString(dRate, sMark);
                }
            }

            else
            {
                // A negative product means the tolerance band straddles zero, such as +0.05/-0.03,
                // so the deviation is compared with each signed limit. Otherwise both limits share
                // a sign or one is zero, and the absolute bounds Nominal+Upper and Nominal+Lower
                // are used.
                if (dLower * dUpper < 0)
                {
                    if (IsZero(dDeviation)) // dDeviation == 0
                    {
                        // 計測値がない場合は判定しない
                        return ret;

                    }

                    // Excess over the upper offset: deviation 0.07 with upper 0.05 returns 0.02.
                    if (JudgeConstant.IsLessThan(dUpper, dDeviation))
                    {
                        // 偏差値と基準値を算出
                        return this.OverQuantityValue(tSystem, tUnit, dDeviation - dUpper);

                    }
                    else if (JudgeConstant.IsLessThan(dDeviation, dLower))
                    {
                        // 偏差値と基準値を算出
                        return this.OverQuantityValue(tSystem, tUnit, dDeviation - dLower);

                    }
                    else if (dDeviation > 0)
                    {
                        double dRate;
                        string sMark;
                        // A positive deviation is scaled against the upper offset. For example,
                        // 0.02 / 0.05 = 0.4, which RateString turns into "++".
                        dRate = dDeviation / dUpper;
                        sMark = "+";
                        ret = this.RateString(dRate, sMark);

                    }
                    else
                    {
                        double dRate;
                        string sMark;
                        // A negative deviation divided by the negative lower offset gives a
                        // positive rate. For example, -0.015 / -0.03 = 0.5 gives "--".
                        dRate = dDeviation / dLower;
                        sMark = "-";
                        ret = this.RateString(dRate, sMark);

                    }

                }
                else
                {
                    // Actual is compared with absolute bounds here. For example, with nominal 10,
                    // upper 0.05 and lower 0, Actual 10.08 returns 0.03, and Actual 9.98 returns
                    // -0.02 from the branch below.
                    if (JudgeConstant.IsLessThan(this.CalcCollationCond.Nominal + dUpper, this.Actual))
                    {
                        // 計測値と基準値を算出
                        return this.OverQuantityValue(tSystem, tUnit, this.Actual - (this.CalcCollationCond.Nominal + dUpper));

                    }
                    else if (JudgeConstant.IsLessThan(this.Actual, this.CalcCollationCond.Nominal + dLower))
                    {
                        // 計測値と基準値を算出
                        return this.OverQuantityValue(tSystem, tUnit, this.Actual - (this.CalcCollationCond.Nominal + dLower));

                    }
                    else
                    {
                        // The rate places the deviation on a scale where the lower offset is 0 and
                        // the upper offset is 1. For example, upper 0.05, lower 0 and deviation
                        // 0.03 give 0.6.
                        double dRate = (dDeviation - dLower) / (dUpper - dLower);
                        // The int cast truncates toward zero to two decimals, so 0.6789 becomes
                        // 0.67. Values never round up into the next band.
                        int iRate = (int)(dRate * 100.0);
                        dRate = (double)iRate / 100.0;

                        // Eight bands of width 0.125 map the position to marks, from "----" near
                        // the lower limit to "++++" near the upper limit. For example, 0.6 falls
                        // under 0.625 and gives "+".
                        if (JudgeConstant.IsLessThan(dRate, 0.125))
                        {
                            ret = "----";

                        }
                        else if (JudgeConstant.IsLessThan(dRate, 0.25))
                        {
                            ret = "---";

                        }
                        else if (JudgeConstant.IsLessThan(dRate, 0.375))
                        {
                            ret = "--";

                        }
                        else if (JudgeConstant.IsLessThan(dRate, 0.5))
                        {
                            ret = "-";

                        }
                        else if (JudgeConstant.IsEqual(dRate, 0.5))
                        {
                            // 中央値の場合は記号なし
                        }
                        else if (JudgeConstant.IsLessThan(dRate, 0.625))
                        {
                            ret = "+";

                        }
                        else if (JudgeConstant.IsLessThan(dRate, 0.75))
                        {
                            ret = "++";

                        }
                        else if (JudgeConstant.IsLessThan(dRate, 0.875))
                        {
                            ret = "+++";

                        }
                        else
                        {
                            ret = "++++";

                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// tSystem chooses UnitManager's system-unit text, and otherwise ContAnaUnitTool's
        /// standard-value text is used. In both cases tUnit adds the unit string for ValueType.
        /// </summary>
        private string OverQuantityValue(bool tSystem, bool tUnit, double dValue)
        {
            string ret = string.Empty;

            if (tSystem)
            {
                var oUntc = UnitManager.UnitChange(this.ValueType);
                ret = oUntc.ToSystemString(dValue);

            }
            else
            {
                ret = ContAnaUnitTool.ValueTypeToStandardValue(this.ValueType, dValue);

            }

            if (tUnit)
            {
                ret += UnitManager.UnitChange(this.ValueType).UnitString;
            }

            return ret;
        }

        /// <summary>
        /// Turns a rate into one to four copies of sMark in steps of 0.25, with each boundary going
        /// to the smaller count. So 0.25 gives one mark, 0.26 gives two, and anything above 0.75
        /// gives four.
        /// </summary>
        private string RateString(double dRate, string sMark)
        {
            string ret = string.Empty;

            if (JudgeConstant.IsLessThan(dRate, 0.25) || JudgeConstant.IsEqual(dRate, 0.25))
            {
                ret = sMark;
            }
            else if (JudgeConstant.IsLessThan(dRate, 0.5) || JudgeConstant.IsEqual(dRate, 0.5))
            {
                ret = sMark + sMark;
            }
            else if (JudgeConstant.IsLessThan(dRate, 0.75) || JudgeConstant.IsEqual(dRate, 0.75))
            {
                ret = sMark + sMark + sMark;
            }
            else
            {
                ret = sMark + sMark + sMark + sMark;
            }

            return ret;
        }

        /// <summary>
        /// 単位
        /// </summary>
        [XmlIgnore]
        public string Unit
        {
            get
            {
                // Unit and UnitDeviation both ask the converter for ValueType, so they return the
                // same string.
                return UnitManager.UnitChange(this.ValueType).UnitString;
            }
        }

        /// <summary>
        /// 単位(偏差値)
        /// </summary>
        [XmlIgnore]
        public string UnitDeviation
        {
            get
            {
                return UnitManager.UnitChange(this.ValueType).UnitString;
            }
        }

        /// <summary>
        /// 基準値がない場合はNone
        /// 上下限の場合には判定
        /// 他は判定していない
        /// </summary>
        public E_ParameterCondition Status
        {
            get
            {
                // The result stays None unless a criterion exists and the summarized type is
                // UpperLower or GeneralTolerance. For example, with upper 0.05 and lower -0.03, a
                // deviation of 0.06 is Error and 0.01 is Ok. The absolute-bound path of
                // MakeOverQuantity is not used here.
                E_ParameterCondition ret = E_ParameterCondition.None;

                if (this.CalcCollationCond != null)
                {
                    if (this.OutputCond.SummarizedCollationType == E_CollationType.UpperLower || this.OutputCond.SummarizedCollationType == E_CollationType.GeneralTolerance)
                    {
                        double dDeviation = this.CalcCollationCond.Deviation(this.Actual);
                        double dUpper = this.CalcCollationCond.Upper;
                        double dLower = this.CalcCollationCond.Lower;

                        if (JudgeConstant.IsLessThan(dUpper, dDeviation) || JudgeConstant.IsLessThan(dDeviation, dLower))
                        {
                            ret = E_ParameterCondition.Error;
                        }
                        else
                        {
                            ret = E_ParameterCondition.Ok;
                        }
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// 表示状態
        /// 解析結果以下のパラメータエリアなどの表示する条件を取得, 設定します。
        /// </summary>
        public bool Visible
        {
            get
            {
                // Visible, ParamAreaVisible and FrameResultVisible all read OutputCond.DisplayFlag
                // here. The latter two are virtual, so subclasses can decide each area separately.
                return this.OutputCond.DisplayFlag;
            }
            set
            {
                // The flag is stored in OutputCond, so it is serialized and copied together with
                // the output conditions.
                this.OutputCond.DisplayFlag = value;
            }
        }
        /// <summary>
        /// 表示状態
        /// パラメータエリアの表示する条件を取得します。
        /// </summary>
        [XmlIgnore]
        public virtual bool ParamAreaVisible
        {
            get
            {
                return this.OutputCond.DisplayFlag;
            }
        }
        /// <summary>
        /// 表示状態
        /// 解析結果の表示する条件を取得します。
        /// </summary>
        [XmlIgnore]
        public virtual bool FrameResultVisible
        {
            get
            {
                return this.OutputCond.DisplayFlag;
            }
        }

        /// <summary>
        /// 実績の単位変換後文字列取得
        /// </summary>
        public string ActualToStandardString
        {
            get
            {
                // Converts Actual with ContAnaUnitTool's standard-value rule rather than the
                // system-unit converter used by the ...ToSystemString members.
                return ContAnaUnitTool.ValueTypeToStandardValue(ValueType, Actual);
            }
        }

        /// <summary>
        /// 寸法の単位変換後文字列取得
        /// </summary>
        public string NominalToStandardString
        {
            get
            {
                // Uses the same gate as NominalToSystemString, but the conversion uses ValueType
                // instead of the nominal's own value type.
                if (this.CalcCollationCond != null && this.OutputCond.CollationType != E_CollationType.None)
                {
                    return ContAnaUnitTool.ValueTypeToStandardValue(ValueType, this.CalcCollationCond.Nominal);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 偏差の単位変換後文字列取得
        /// </summary>
        public string DeviationToStandardString
        {
            get
            {
                if (this.CalcCollationCond != null && this.OutputCond.CollationType != E_CollationType.None)
                {
                    // The deviation is taken from the current Actual and converted to
                    // standard-value text with ValueType.
                    return ContAnaUnitTool.ValueTypeToStandardValue(ValueType, this.CalcCollationCond.Deviation(this.Actual));
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 上限値の単位変換後文字列取得
        /// </summary>
        public string UpperToStandardString
        {
            get
            {
                if (this.CalcCollationCond != null && (this.OutputCond.SummarizedCollationType == E_CollationType.UpperLower || this.OutputCond.SummarizedCollationType == E_CollationType.GeneralTolerance))
                {
                    // Converts the upper offset CalcCollationCond.Upper, which is the value
                    // MakeOverQuantity compares against.
                    return ContAnaUnitTool.ValueTypeToStandardValue(ValueType, this.CalcCollationCond.Upper);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 下限値の単位変換後文字列取得
        /// </summary>
        public string LowerToStandardString
        {
            get
            {
                if (this.CalcCollationCond != null && (this.OutputCond.SummarizedCollationType == E_CollationType.UpperLower || this.OutputCond.SummarizedCollationType == E_CollationType.GeneralTolerance))
                {
                    // Converts the signed lower offset CalcCollationCond.Lower under the same
                    // limit-type gate as the other lower members.
                    return ContAnaUnitTool.ValueTypeToStandardValue(ValueType, this.CalcCollationCond.Lower);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 単位変換後文字列
        /// </summary>
        public string OverQuantityStandard
        {
            get
            {
                // Gives standard-value text with no unit suffix, through OverQuantityValue's
                // ContAnaUnitTool path.
                return this.MakeOverQuantity(false, false);
            }
        }

        /// <summary>
        /// 下限
        /// </summary>
        public E_LowerToleranceType LowerToleranceType
        {
            get
            {
                // 偏差0固定、寸法0固定の場合
                if (this.CalcCollationCond != null)
                {
                    // Deviation0Fixed and Dimension0Fixed criteria report S for the lower side
                    // whatever the collation type is. Other criteria give S for None and
                    // OnlyDeviationOutput, and Number for the remaining types. With no criterion
                    // the result is S.
                    switch (this.CalcCollationCond.DataType)
                    {
                        case CalcCollationCond.E_CollationDataType.Deviation0Fixed:
                        case CalcCollationCond.E_CollationDataType.Dimension0Fixed:
                            return E_LowerToleranceType.S;

                        default:
                            switch (this.OutputCond.CollationType)
                            {
                                case E_CollationType.None:
                                case E_CollationType.OnlyDeviationOutput:
                                    return E_LowerToleranceType.S;

                                default:
                                    return E_LowerToleranceType.Number;

                            }
                    }
                }

                return E_LowerToleranceType.S;
            }
        }

        /// <summary>
        /// 上限
        /// </summary>
        public E_UpperToleranceType UpperToleranceType
        {
            get
            {
                if (this.CalcCollationCond != null)
                {
                    // The criterion's data type is not checked here, so a zero-fixed criterion can
                    // report Number for the upper side while the lower side reports S.
                    switch (this.OutputCond.CollationType)
                    {
                        case E_CollationType.None:
                        case E_CollationType.OnlyDeviationOutput:
                            return E_UpperToleranceType.S;

                        default:
                            return E_UpperToleranceType.Number;

                    }
                }

                return E_UpperToleranceType.S;
            }
        }

        /// <summary>
        /// =「解析対象要素名線」の条件を取得or設定します。
        /// </summary>
        [XmlElement(ElementName = "DimensionLineCond")]
        public DimensionLineCond DimensionLineCond
        {
            get
            {
                return moDimensionLineCond;
            }
            set
            {
                moDimensionLineCond = value;
            }
        }
        /// <summary>
        /// This field may stay null. MakeLabel, MakeGetDimensionLineDisplayInfo and
        /// SetDimensionLineDisplayInfo treat null as "no dimension line".
        /// </summary>
        private DimensionLineCond moDimensionLineCond;

        /// <summary>
        /// =「解析対象要素名線」の描画情報を取得or設定します。
        /// </summary>
        [XmlElement(ElementName="DimensionLineDrawAngle", Type=typeof(Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing.DimensionLineDrawAngle)),
         XmlElement(ElementName="DimensionLineDrawZ_PP", Type=typeof(Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing.DimensionLineDrawZ_PP)),
         XmlElement(ElementName="DimensionLineDrawProfileLine", Type=typeof(Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing.DimensionLineDrawProfileLine)),
         XmlElement(ElementName="DimensionLineDrawX", Type=typeof(Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing.DimensionLineDrawX)),
         XmlElement(ElementName="DimensionLineDrawDiameter", Type=typeof(Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing.DimensionLineDrawDiameter)),
         XmlElement(ElementName="DimensionLineDrawDistance", Type=typeof(Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing.DimensionLineDrawDistance)),
         XmlElement(ElementName="DimensionLineDrawFixedPosition", Type=typeof(Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing.DimensionLineDrawFixedPosition)),
         XmlElement(ElementName="DimensionLineDrawFixedPositionAR", Type=typeof(Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing.DimensionLineDrawFixedPositionAR)),
         XmlElement(ElementName="DimensionLineDrawRadius", Type=typeof(Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing.DimensionLineDrawRadius)),
         XmlElement(ElementName="DimensionLineDrawRDiff", Type=typeof(Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing.DimensionLineDrawRDiff)),
         XmlElement(ElementName="DimensionLineDrawRoundness", Type=typeof(Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing.DimensionLineDrawRoundness)),
         XmlElement(ElementName="DimensionLineDrawADiff", Type=typeof(Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing.DimensionLineDrawADiff)),
         XmlElement(ElementName="DimensionLineDrawXAR", Type=typeof(Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing.DimensionLineDrawPolarX)),
         XmlElement(ElementName="DimensionLineDrawZ", Type=typeof(Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing.DimensionLineDrawZ)),
         XmlElement(ElementName="DimensionLineDrawZAR", Type=typeof(Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing.DimensionLineDrawPolarZ))]
        public DimensionLineDraw DimensionLineDraw
        {
            get
            {
                return moDimensionLineDraw;
            }
            set
            {
                moDimensionLineDraw = value;
            }
        }
        /// <summary>
        /// The XML element name in the attribute list picks the concrete drawing class on load. For
        /// example, DimensionLineDrawXAR loads as DimensionLineDrawPolarX.
        /// </summary>
        private DimensionLineDraw moDimensionLineDraw;

        /// <summary>
        /// =「解析対象要素名線」を描画する座標側の描画要素を初期化します。
        /// </summary>
        public void InitDimensionLinePosition(ICoordinateChange oDrawElement, double dBaseLength)
        {
            // Unlike ChangeDimensionLinePosition, this call has no null check, so
            // DimensionLineDraw must be set before it is called.
            this.DimensionLineDraw.InitDimensionLinePosition(oDrawElement, dBaseLength);
        }

        /// <summary>
        /// =形状情報を変更した場合に「解析対象要素名線」の位置を変更します。
        /// </summary>
        public void ChangeDimensionLinePosition(ICoordinateChange oDrawElement, int iFormNumber, FormCoordinateInfo oFormCoordinateInfo)
        {
            // A parameter built without drawing information skips the repositioning and does
            // nothing.
            if (this.DimensionLineDraw == null) { return; }
            this.DimensionLineDraw.ChangeDimensionLinePosition(oDrawElement, iFormNumber, oFormCoordinateInfo);
        }

        /// <summary>
        /// =「解析対象要素名線」を移動させます。
        /// </summary>
        public void ChangeDimensionLinePosition(Point2d oCardinalPoint)
        {
            // The point is copied into the existing CardinalPoint instead of replacing the
            // reference, so other holders of that point see the move.
            this.DimensionLineDraw.CardinalPoint.Copy(oCardinalPoint);
        }

        /// <summary>
        /// =「解析対象要素名線」を初期位置に戻します。
        /// </summary>
        public void RecoveryDimensionLinePosition(DimensionLineDraw oDimensionLineDraw)
        {
            if (this.DimensionLineDraw != null)
            {
                // With no drawing object there is nothing to restore, so the call does nothing.
                this.DimensionLineDraw.RecoveryDimensionLinePosition(oDimensionLineDraw);
            }
        }

        /// <summary>
        /// =「解析対象要素名線」を表示するかを取得します。
        /// (=OutputCondの座標名線への出力条件に依存)
        /// </summary>
        public CheckBool CheckDimensionLineVisibled
        {
            get
            {
                // Both this check object and DimensionLineVisibled come from OutputCond, so the
                // visibility setting is stored with the output conditions.
                return this.OutputCond.CheckDimensionLineVisibled;
            }
        }
        /// <summary>
        /// =「解析対象要素名線」を表示状態を取得 or 設定します。
        /// OutputCondの
        /// 座標名線への出力条件に依存
        /// </summary>
        public bool DimensionLineVisibled
        {
            get
            {
                return this.OutputCond.DimensionLineVisibled;

            }
            set
            {
                this.OutputCond.DimensionLineVisibled = value;
            }
        }

        public string DimensionLineResKey
        {
            get
            {
                // Returns the same key as ResKey under the name the dimension-line parameter view
                // reads.
                return this.ResKey;
            }
        }

        /// <summary>
        /// =「解析対象要素名線」に表示するテキスト文字列を生成して返却します。
        /// </summary>
        public string MakeLabel()
        {
            // Without a DimensionLineCond no label exists, and even the AdditionFront and
            // AdditionBack wrapping is skipped.
            string tRet = "";
            if (DimensionLineCond == null)
            {
                return tRet;
            }

            // DimensionLineType picks the label content. The "d=" and "o=" prefixes mark deviation
            // and over amount, and the ...Nominal types add "(nominal upper/lower)" from
            // MakeLabelTolerance.
            switch (OutputCond.DimensionLineType)
            {
                //  実績値のみ
                case E_DimensionLineType.MeasureValue:
                    tRet = ActualToSystemStringUnit;
                    break;

                //  実績値と基準値
                case E_DimensionLineType.MeasureValueNominal:
                    tRet = ActualToSystemStringUnit + MakeLabelTolerance();
                    break;

                //  偏差値のみ
                case E_DimensionLineType.Deviation:
                    tRet = "d=" + DeviationToSystemStringUnit;
                    break;

                //  偏差値と基準値
                case E_DimensionLineType.DeviationNominal:
                    tRet = "d=" + DeviationToSystemStringUnit + MakeLabelTolerance();
                    break;

                //  オーバー量のみ
                case E_DimensionLineType.OverAmount:
                    tRet = "o=" + OverQuantityUnit;
                    break;

                //  オーバー量と基準値
                case E_DimensionLineType.OverAmountNominal:
                    tRet = "o=" + OverQuantityUnit + MakeLabelTolerance();
                    break;

                default:
                    // An unknown line type leaves the text empty, but the front and back additions
                    // are still applied below.
                    break;
            }

            // The user-defined additions wrap whatever text was chosen. For example, front "A" and
            // back "B" around "d=0.02" give "Ad=0.02B".
            tRet = this.DimensionLineCond.AdditionFront + tRet + this.DimensionLineCond.AdditionBack;

            return tRet;
        }

        /// <summary>
        /// Uses the unchecked upper and lower texts, so the limits appear even when the summarized
        /// type hides them elsewhere. The nominal part is empty when CollationType is None.
        /// </summary>
        private string MakeLabelTolerance()
        {
            //  基準値
            string tRet = "(" + NominalToSystemStringUnit + " " + UpperToSystemStringUnitNoCheck + "/" + LowerToSystemStringUnitNoCheck + ")";

            return tRet;
        }

        /// <summary>
        /// 描画制御クラスを使用して、「解析対象要素名線」を描画します。
        ///
        /// 色情報
        ///
        /// 座標名線描画情報
        /// </summary>
        public void DrawDimensionLine(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor, Color oTextColor, ICoordinateChange oDrawElement, DimensionLineElementLabelCond oDimensionLineElementLabelCond)
        {
            // The label is rebuilt on every draw, so it always shows the current Actual and
            // conditions.
            this.DimensionLineDraw.DrawDimensionLine(this.MakeLabel(), obj, eLayer, oColor, oTextColor, oDrawElement, oDimensionLineElementLabelCond);
        }
        /// <summary>
        /// 指定カラー
        /// </summary>
        public void DrawDimensionLine(IResultDrawControl obj, E_TargetLayer eLayer, Color oColor, ICoordinateChange oDrawElement, DimensionLineElementLabelCond oDimensionLineElementLabelCond)
        {
            // Passes the same colour for both the line and its text to the full overload.
            this.DrawDimensionLine(obj, eLayer, oColor, oColor, oDrawElement, oDimensionLineElementLabelCond);
        }
        /// <summary>
        /// カラーインデックス
        /// </summary>
        public void DrawDimensionLine(IResultDrawControl obj, E_TargetLayer eLayer, int iIndex, Color oColor, Color oTextColor, ICoordinateChange oDrawElement, DimensionLineElementLabelCond oDimensionLineElementLabelCond)
        {
        }

        /// <summary>
        /// =「解析対象要素名線」を削除します。
        /// </summary>
        public void DeleteDimensionLine()
        {
            // Like the hit test and OrginalPoint below, this call needs DimensionLineDraw to be
            // set.
            this.DimensionLineDraw.DeleteDimensionLine();
        }

        /// <summary>
        /// =指定座標位置のXYが「解析対象要素名線」と一致するかを返却します。
        /// </summary>
        public bool IsDimensionLineSelected(IElementSelectionControl oSelectObj, IRPoint2d oClickPoint)
        {
            // The arguments are passed in the opposite order from this method's own parameters, to
            // match the drawing object's signature.
            return this.DimensionLineDraw.IsDimenstionLineSelected(oClickPoint, oSelectObj);
        }

        /// <summary>
        /// =解析対象要素名線描線の原点を返却します。
        /// </summary>
        public IRPoint2d OrginalPoint()
        {
            // Returns the CardinalPoint that ChangeDimensionLinePosition(Point2d) moves.
            return this.DimensionLineDraw.CardinalPoint.Point2d();
        }

        /// <summary>
        /// 実際に計算したかどうかのフラグ
        /// </summary>
        [XmlElement(ElementName = "CalcFlg")]
        public bool CalcFlg
        {
            get
            {
                return mtCalcFlg;
            }
            set
            {
                mtCalcFlg = value;
            }
        }

        /// <summary>
        /// Starts as true, so a new parameter counts as calculated until the flag is cleared. Copy
        /// carries it over but CondCopy does not.
        /// </summary>
        private bool mtCalcFlg = true;
        /// <summary>
        /// リソースキー
        ///</summary>
        public string ResKey
        {
            get
            {
                return this.msResKey;
            }
        }
        /// <summary>
        /// Set only in the constructor. ResKey has no setter, so XmlSerializer does not write it,
        /// and each subclass must supply the key again.
        /// </summary>
        private readonly string msResKey;

        /// <summary>
        /// 出力条件
        /// </summary>
        [XmlElement(ElementName = "OutputCond")]
        public OutputCond OutputCond
        {
            get
            {
                return moOutputCond;
            }
            set
            {
                moOutputCond = value;
            }
        }
        /// <summary>
        /// Created up front, so members such as Symbol, Visible and CheckData have an object before
        /// deserialization or Copy replaces or fills it.
        /// </summary>
        private OutputCond moOutputCond = new OutputCond();

        /// <summary>
        /// 判定基準(XmlElementの使い方で型を変更する)
        /// </summary>
        [XmlElement(ElementName="CalcCollationCondDeviation0Fixed", Type=typeof(Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation.CalcCollationCondDeviation0Fixed)),
         XmlElement(ElementName="CalcCollationCondDimension0Fixed", Type=typeof(Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension.CalcCollationCondDimension0Fixed)),
         XmlElement(ElementName="CalcCollationCondDevelopAngle", Type=typeof(Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle.CalcCollationCondDevelopAngle)),
         XmlElement(ElementName="CalcCollationCondX", Type=typeof(Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis.CalcCollationCondX)),
         XmlElement(ElementName="CalcCollationCondZ", Type=typeof(Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis.CalcCollationCondZ)),
         XmlElement(ElementName="CalcCollationCondDimension", Type=typeof(Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Dimension.CalcCollationCondDimension)),
         XmlElement(ElementName="CalcCollationCondDeviation", Type=typeof(Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.Deviation.CalcCollationCondDeviation)),
         XmlElement(ElementName="CalcCollationCondAngle", Type=typeof(Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle.CalcCollationCondAngle)),
         XmlElement(ElementName="CalcCollationCondOperation", Type=typeof(Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Operation.CalcCollationCondOperation))]
        public CalcCollationCond CalcCollationCond
        {
            get
            {
                return moCalcCollationCond;
            }
            set
            {
                moCalcCollationCond = value;
            }
        }
        /// <summary>
        /// May be null when the parameter has no criterion. On load, the XML element name picks the
        /// concrete criterion class.
        /// </summary>
        private CalcCollationCond moCalcCollationCond;



        /// <summary>
        /// Assigns the three optional parts, any of which may be null. The QDasParamItem field
        /// initializer has already run before this body, so SetQDasParamInit can copy into it.
        /// </summary>
        protected ParameterValue(CheckDoubleContAna oCheckDouble, string reskey, DimensionLineCond oDimensionLineCond, CalcCollationCond oCalcCollationCond, DimensionLineDraw oDimensionLineDraw)
        {
            this.moCheckActual = oCheckDouble;
            this.msResKey = reskey;

            this.DimensionLineCond = oDimensionLineCond;
            this.CalcCollationCond = oCalcCollationCond;
            this.DimensionLineDraw = oDimensionLineDraw;
            this.SetQDasParamInit();
        }

        /// <summary>
        /// 各パラメータの判定基準に、使用できるデータ型を設定します。
        /// 必要に応じて派生クラスでオーバーライドすること
        /// </summary>
        public virtual void UpdateCollationInfo(ToleranceGradeCond oToleranceGradeCond)
        {
        }
        /// <summary>
        /// 上下限値を初期化します。
        /// </summary>
        public void InitUpperLowerLimit()
        {
            // The tolerance defaults come from the active document's options, so the result
            // depends on which document is active at the time of the call.
            ContAnaOptionCond oContAnaOptionCond = Document.Manager.DocumentManager.ActiveDocument.Document.ContAnaOptionCond as ContAnaOptionCond;
            ToleranceCond oToleranceCond = oContAnaOptionCond.ToleranceCond;
            oToleranceCond.InitUpperLowerLimit(this);
        }
        /// <summary>
        /// 公差等級を指定して上下限値を初期化します。
        /// </summary>
        protected void InitUpperLowerLimit(ToleranceGradeCond oToleranceGradeCond)
        {
            ContAnaOptionCond oContAnaOptionCond = Document.Manager.DocumentManager.ActiveDocument.Document.ContAnaOptionCond as ContAnaOptionCond;
            ToleranceCond oToleranceCond = oContAnaOptionCond.ToleranceCond;
            // Same as the parameterless version, but the tolerance grade passed in is used instead
            // of the option setting.
            oToleranceCond.InitUpperLowerLimit(oToleranceGradeCond, this);
        }
        /// <summary>
        /// =このデータが正常かどうかのチェックを実施します。
        /// </summary>
        public void CheckData()
        {
            // OutputCond is always checked. The criterion and both dimension-line parts are
            // checked only when present.
            this.moOutputCond.CheckData();

            if (this.CalcCollationCond != null)
            {
                this.CalcCollationCond.CheckData();
            }

            if (this.DimensionLineCond != null)
            {
                this.DimensionLineCond.CheckData();

            }

            if (this.DimensionLineDraw != null)
            {
                this.DimensionLineDraw.CheckData();

            }
        }

        /// <summary>
        /// 新データをこのデータにディープコピーします。
        /// </summary>
        public void Copy(ParameterValue obj)
        {
            //  実績データ
            this.Actual = obj.Actual;

            //  出力情報
            this.OutputCond.Copy(obj.OutputCond);

            //  判定情報
            if (this.CalcCollationCond != null)
            {
                // Each part is copied into this object's existing instance only when that instance
                // exists. A part that is null here is not created from obj.
                this.CalcCollationCond.Copy(obj.CalcCollationCond);
            }

            //  解析対象要素名線情報
            if (this.DimensionLineCond != null)
            {
                this.DimensionLineCond.Copy(obj.DimensionLineCond);
            }

            //  解析対象要素名線描画情報
            if (this.DimensionLineDraw != null)
            {
                this.DimensionLineDraw.Copy(obj.DimensionLineDraw);
            }

            //  計測をしたかどうかのフラグ
            this.CalcFlg = obj.CalcFlg;

            // QDasParamItem is copied here as well, but CondCopy leaves it untouched.
            this.QDasParamItem.Copy(obj.QDasParamItem);
        }

        /// <summary>
        /// -新データの条件をこのデータにディープコピーします。
        /// Copyとの違いは、実績値を見ない点
        /// </summary>
        public void CondCopy(ParameterValue obj)
        {
            //  出力情報
            this.OutputCond.Copy(obj.OutputCond);

            //  判定情報
            if (this.CalcCollationCond != null)
            {
                // Unlike Copy, this leaves Actual, CalcFlg, DimensionLineDraw and QDasParamItem as
                // they are, and takes only the output, criterion and dimension-line condition from
                // obj.
                this.CalcCollationCond.Copy(obj.CalcCollationCond);
            }

            //  解析対象要素名線情報
            if (this.DimensionLineCond != null)
            {
                this.DimensionLineCond.Copy(obj.DimensionLineCond);
            }
        }

        /// <summary>
        /// OperationDataを文字列にして返すだけ
        /// </summary>
        public string ToStringOperationData
        {
            get
            {
                // OperationData is formatted with the converter for the Unknown value type, not
                // with the parameter's own ValueType.
                return UnitManager.UnitChange(UnitManager.E_ValueType.Unknown).ToSystemString(this.OperationData);
            }
        }

        [XmlElement(ElementName = "QDasParamItem")]
        public QDasParamItem QDasParamItem
        {
            get
            {
                return moQDasParamItem;
            }
            set
            {
                moQDasParamItem = value;
            }
        }
        /// <summary>
        /// Created up front so the constructor's SetQDasParamInit can copy default values into this
        /// same instance.
        /// </summary>
        private QDasParamItem moQDasParamItem = new QDasParamItem();

        private void SetQDasParamInit()
        {
            // Takes the common default item for LocalDimensionValue and copies its contents into
            // the existing QDasParamItem, keeping the same object reference.
            QDasParamItem oItem = QDasOutputSettingUtility.GetCommonDeafultQDasParamItem(MeasurementType.LocalDimensionValue, false);
            QDasParamItem.Copy(oItem);
        }

        /// <summary>
        /// 値がゼロかどうかを判定します。
        /// </summary>
        /// <param name="dValue">検査する値</param>
        /// <returns>ゼロであればtrue</returns>
        protected virtual bool IsZero(double dValue)
        {
            // The base rule defers to JudgeConstant's zero test. MakeOverQuantity calls this to
            // decide that no measurement exists.
            return JudgeConstant.IsZero(dValue);
        }

        /// <summary>
        /// =棒線の表示オプションに応じた表示状態(ON, OFF, None)を取得します。
        /// </summary>
        public E_DisplayInfo MakeGetDimensionLineDisplayInfo()
        {
            // 棒線を保持しなければ返却
            if (this.DimensionLineCond == null)
            {
                // With no dimension-line condition the option does not apply, so None is returned
                // instead of On or Off.
                return E_DisplayInfo.None;
            }

            // 表示フラグをもとに計算
            if (this.DimensionLineVisibled)
            {
                return E_DisplayInfo.On;
            }
            else
            {
                return E_DisplayInfo.Off;
            }
        }

        /// <summary>
        /// =棒線の表示オプションの設定を行います。
        /// </summary>
        /// <param name="eDisplayInfo">表示状態(ON, OFF, None)</param>
        public void SetDimensionLineDisplayInfo(E_DisplayInfo eDisplayInfo)
        {
            // 棒線を保持しなければ返却
            if (this.DimensionLineCond == null)
            {
                return;
            }

            // 表示ONかどうかによって設定
            if (eDisplayInfo == E_DisplayInfo.On)
            {
                // Only On sets the line visible. Both Off and None hide it when a dimension-line
                // condition exists.
                this.DimensionLineVisibled = true;

            }
            else
            {
                this.DimensionLineVisibled = false;

            }
        }

        /// <summary>
        /// OutPutCondに名称が存在するかどうか
        /// </summary>
        public bool IsRemoveIndex
        {
            get
            {
                // Returns true exactly when the trimmed ParameterName is non-empty, which is the
                // case where Symbol shows that name instead of the resource text.
                if (string.IsNullOrEmpty(this.OutputCond.ParameterName.Trim()))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
   }
}
