/*
 * Holds one detail row of a calculation result. It stores the parameter and overall judgements,
 * and display strings for status, symbol and the actual, nominal, deviation, limit and over
 * values, each also kept in two further string forms named for a system unit and a standard unit.
 * It also holds numeric deviation and limit values, unit strings, tolerance-type patterns and a
 * QDas parameter item. Every property is a plain get/set over its own private field with no checks
 * or conversion, except QDasParamItem, which is read-only. All string fields start as empty
 * strings. Copy overwrites every property from another instance, and Clone builds a new instance
 * through Copy.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.Document.Statistics;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult
{
    /// <summary>
    /// 計算結果情報(明細)
    /// </summary>
    public class RecordCalcResultBody
    {
        #region フィールド

        /// <summary>パラメータ判定</summary>
        [NonSerialized]
        private E_ParameterCondition meParameterCondition;

        /// 総合判定
        [NonSerialized]
        private E_CollationType meCollationType;

        /// <summary>インデックスは保存しない場合true</summary>
        [NonSerialized]
        private bool moIsRemoveIndex;

        /// <summary>測定項目種別</summary>
        [NonSerialized]
        private UnitManager.E_ValueType meValueType;

        /// <summary>測定素材の平均値桁数</summary>
        [NonSerialized]
        private int miDigit = 0;

        /// <summary>測定素材の尤度判定下限値指定パターン</summary>
        [NonSerialized]
        private E_LowerToleranceType meLowerToleranceType;

        /// <summary>測定素材の尤度判定上限値指定パターン</summary>
        [NonSerialized]
        private E_UpperToleranceType meUpperToleranceType;

        /// <summary>
        /// 偏差
        /// </summary>
        [NonSerialized]
        private double mdDeviationNum;

        /// <summary>
        /// 上限値
        /// </summary>
        [NonSerialized]
        private double mdUpperNum;

        /// <summary>
        /// 下限値
        /// </summary>
        [NonSerialized]
        private double mdLowerNum;

        #endregion フィールド

        #region プロパティ

        /// <summary>パラメータ判定</summary>
        [XmlIgnore]
        public E_ParameterCondition ParameterCondition
        {
            // Set by the caller; this class does not work it out from the values or limits it
            // holds.
            set
            {
                this.meParameterCondition = value;
            }

            get
            {
                return this.meParameterCondition;
            }
        }

        /// <summary>
        /// 総合判定を取得または設定
        /// </summary>
        [XmlIgnore]
        public E_CollationType CollationType
        {
            // Like ParameterCondition, it is kept exactly as given, and Copy carries it across.
            set
            {
                this.meCollationType = value;
            }
            get
            {
                return this.meCollationType;
            }
        }

        /// <summary>ステータス情報</summary>
        [NonSerialized]
        private string msStatus = string.Empty;

        /// <summary>
        /// パラメータ基準値判定結果を取得または設定
        /// </summary>
        [XmlIgnore]
        public string Status
        {
            // Starts as an empty string; the text export writes it unchanged in the status column
            // when that column is enabled.
            set
            {
                this.msStatus = value;
            }
            get
            {
                return this.msStatus;
            }
        }

        /// <summary>記号情報</summary>
        [NonSerialized]
        private string msSymbol = string.Empty;

        /// <summary>
        /// 記号情報を取得または設定
        /// </summary>
        [XmlIgnore]
        public string Symbol
        {
            // The text export writes this unchanged in its symbol column.
            set
            {
                this.msSymbol = value;
            }
            get
            {
                return this.msSymbol;
            }
        }

        /// <summary>実測値情報</summary>
        [NonSerialized]
        private string msActual = string.Empty;

        /// <summary>
        /// 実測値を取得または設定
        /// </summary>
        [XmlIgnore]
        public string Actual
        {
            // Actual, Nominal, Deviation and Over are the forms the text export writes, each after
            // DecimalSeparator.ToDefaultDecSeparator.
            set
            {
                this.msActual = value;
            }
            get
            {
                return this.msActual;
            }
        }

        /// <summary>名義値情報</summary>
        [NonSerialized]
        private string msNominal = string.Empty;

        /// <summary>
        /// 名義値情報を取得または設定
        /// </summary>
        [XmlIgnore]
        public string Nominal
        {
            set
            {
                this.msNominal = value;
            }
            get
            {
                return this.msNominal;
            }
        }

        /// <summary>偏差情報</summary>
        [NonSerialized]
        private string msDeviation = string.Empty;

        /// <summary>
        /// 偏差を取得または設定
        /// </summary>
        [XmlIgnore]
        public string Deviation
        {
            set
            {
                this.msDeviation = value;
            }
            get
            {
                return this.msDeviation;
            }
        }

        /// <summary>上限値情報</summary>
        [NonSerialized]
        private string msUpperToSystemString = string.Empty;

        /// <summary>
        /// 上限値を取得または設定
        /// </summary>
        [XmlIgnore]
        public string UpperToSystemString
        {
            // UpperToSystemString and LowerToSystemString are separate from the Unit variants
            // below, and the text export reads only the Unit variants.
            set
            {
                this.msUpperToSystemString = value;
            }
            get
            {
                return this.msUpperToSystemString;
            }
        }

        /// <summary>下限値情報</summary>
        [NonSerialized]
        private string msLowerToSystemString = string.Empty;

        /// <summary>
        /// 下限値を取得または設定
        /// </summary>
        [XmlIgnore]
        public string LowerToSystemString
        {
            set
            {
                this.msLowerToSystemString = value;
            }
            get
            {
                return this.msLowerToSystemString;
            }
        }

        /// <summary>上限値情報+単位</summary>
        [NonSerialized]
        private string msUpperToSystemStringUnit = string.Empty;

        /// <summary>
        /// 上限値+単位を取得または設定
        /// </summary>
        [XmlIgnore]
        public string UpperToSystemStringUnit
        {
            // Read by the text export for its upper-limit column.
            set
            {
                this.msUpperToSystemStringUnit = value;
            }
            get
            {
                return this.msUpperToSystemStringUnit;
            }
        }

        /// <summary>下限値情報+単位</summary>
        [NonSerialized]
        private string msLowerToSystemStringUnit = string.Empty;

        /// <summary>
        /// 下限値+単位を取得または設定
        /// </summary>
        [XmlIgnore]
        public string LowerToSystemStringUnit
        {
            // Read by the text export for its lower-limit column.
            set
            {
                this.msLowerToSystemStringUnit = value;
            }
            get
            {
                return this.msLowerToSystemStringUnit;
            }
        }

        /// <summary>超過量</summary>
        [NonSerialized]
        private string msOver = string.Empty;

        /// <summary>
        /// パラメータ超過値を取得または設定
        /// </summary>
        [XmlIgnore]
        public string Over
        {
            // OverQuantityToSystemString and OverQuantityStandard hold other forms of this value,
            // and setting Over updates neither of them.
            set
            {
                this.msOver = value;
            }
            get
            {
                return this.msOver;
            }
        }

        /// <summary>実測値(指定単位)</summary>
        [NonSerialized]
        private string msActualToSystemString = string.Empty;

        /// <summary>
        /// 実測値(指定単位)を取得または設定
        /// </summary>
        [XmlIgnore]
        public string ActualToSystemString
        {
            // The ToSystemString group (actual, nominal, deviation, upper and lower tolerance,
            // over quantity) is a parallel set of strings that this class only stores and never
            // converts to or from the plain strings above.
            set
            {
                this.msActualToSystemString = value;
            }
            get
            {
                return this.msActualToSystemString;
            }
        }

        /// <summary>名義値(指定単位)</summary>
        [NonSerialized]
        private string msNominalToSystemString = string.Empty;

        /// <summary>
        /// 名義値(指定単位)を取得または設定
        /// </summary>
        [XmlIgnore]
        public string NominalToSystemString
        {
            set
            {
                this.msNominalToSystemString = value;
            }
            get
            {
                return this.msNominalToSystemString;
            }
        }

        /// <summary>偏差(指定単位)</summary>
        [NonSerialized]
        private string msDeviationToSystemString = string.Empty;

        /// <summary>
        /// 偏差(指定単位)を取得または設定
        /// </summary>
        [XmlIgnore]
        public string DeviationToSystemString
        {
            set
            {
                this.msDeviationToSystemString = value;
            }
            get
            {
                return this.msDeviationToSystemString;
            }
        }

        /// <summary>上限値(指定単位)</summary>
        [NonSerialized]
        private string msUppertoleranceToSystemString = string.Empty;

        /// <summary>
        /// 上限値(指定単位)を取得または設定
        /// </summary>
        [XmlIgnore]
        public string UppertoleranceToSystemString
        {
            set
            {
                this.msUppertoleranceToSystemString = value;
            }
            get
            {
                return this.msUppertoleranceToSystemString;
            }
        }

        /// <summary>下限値(指定単位)</summary>
        [NonSerialized]
        private string msLowertoleranceToSystemString = string.Empty;

        /// <summary>
        /// 下限値(指定単位)を取得または設定
        /// </summary>
        [XmlIgnore]
        public string LowertoleranceToSystemString
        {
            set
            {
                this.msLowertoleranceToSystemString = value;
            }
            get
            {
                return this.msLowertoleranceToSystemString;
            }
        }

        /// <summary>超過量(指定単位)</summary>
        [NonSerialized]
        private string msOverQuantityToSystemString = string.Empty;

        /// <summary>
        /// パラメータ超過値(指定単位)を取得または設定
        /// </summary>
        [XmlIgnore]
        public string OverQuantityToSystemString
        {
            set
            {
                this.msOverQuantityToSystemString = value;
            }
            get
            {
                return this.msOverQuantityToSystemString;
            }
        }

        /// <summary>実測値(基準値単位)</summary>
        [NonSerialized]
        private string msActualToStandardString = string.Empty;

        /// <summary>
        /// 実測値(基準値単位)を取得または設定
        /// </summary>
        [XmlIgnore]
        public string ActualToStandardString
        {
            // The ToStandardString group mirrors the ToSystemString group for the standard-unit
            // form; again each value is only stored.
            set
            {
                this.msActualToStandardString = value;
            }
            get
            {
                return this.msActualToStandardString;
            }
        }

        /// <summary>名義値(基準値単位)</summary>
        [NonSerialized]
        private string msNominalToStandardString = string.Empty;

        /// <summary>
        /// 名義値(基準値単位)を取得または設定
        /// </summary>
        [XmlIgnore]
        public string NominalToStandardString
        {
            set
            {
                this.msNominalToStandardString = value;
            }
            get
            {
                return this.msNominalToStandardString;
            }
        }

        /// <summary>偏差(基準値単位)</summary>
        [NonSerialized]
        private string msDeviationToStandardString = string.Empty;

        /// <summary>
        /// 偏差(基準値単位)を取得または設定
        /// </summary>
        [XmlIgnore]
        public string DeviationToStandardString
        {
            set
            {
                this.msDeviationToStandardString = value;
            }
            get
            {
                return this.msDeviationToStandardString;
            }
        }

        /// <summary>上限値(基準値単位)</summary>
        [NonSerialized]
        private string msUpperToStandardString = string.Empty;

        /// <summary>
        /// 上限値(基準値単位)を取得または設定
        /// </summary>
        [XmlIgnore]
        public string UpperToStandardString
        {
            set
            {
                this.msUpperToStandardString = value;
            }
            get
            {
                return this.msUpperToStandardString;
            }
        }

        /// <summary>下限値(基準値単位)</summary>
        [NonSerialized]
        private string msLowerToStandardString = string.Empty;

        /// <summary>
        /// 下限値(基準値単位)を取得または設定
        /// </summary>
        [XmlIgnore]
        public string LowerToStandardString
        {
            set
            {
                this.msLowerToStandardString = value;
            }
            get
            {
                return this.msLowerToStandardString;
            }
        }

        /// <summary>超過量(基準値単位)</summary>
        [NonSerialized]
        private string msOverQuantityStandard = string.Empty;

        /// <summary>
        /// パラメータ超過値(基準値単位)を取得または設定
        /// </summary>
        [XmlIgnore]
        public string OverQuantityStandard
        {
            set
            {
                this.msOverQuantityStandard = value;
            }
            get
            {
                return this.msOverQuantityStandard;
            }
        }

        /// <summary>
        /// 測定素材の平均値桁数を取得または設定
        /// </summary>
        [XmlIgnore]
        public int Digit
        {
            // Starts at 0 and is stored as given with no range check, so a negative value is kept.
            set
            {
                this.miDigit = value;
            }
            get
            {
                return this.miDigit;
            }
        }

        /// <summary>単位情報</summary>
        [NonSerialized]
        private string msUnit = string.Empty;
        /// <summary>
        /// 単位を取得または設定
        /// </summary>
        [XmlIgnore]
        public string Unit
        {
            // Unit and UnitNoDms are two independent strings, and this class does not derive one
            // from the other.
            set
            {
                this.msUnit = value;
            }
            get
            {
                return this.msUnit;
            }
        }

        /// <summary>単位情報DmsToは除く</summary>
        [NonSerialized]
        private string msUnitNoDms = string.Empty;

        /// <summary>
        /// 単位をDmsToは除くを取得または設定
        /// </summary>
        [XmlIgnore]
        public string UnitNoDms
        {
            set
            {
                this.msUnitNoDms = value;
            }
            get
            {
                return this.msUnitNoDms;
            }
        }

        /// <summary>
        /// 測定素材の尤度判定下限値指定パターンを取得または設定
        /// </summary>
        [XmlIgnore]
        public E_LowerToleranceType LowerToleranceType
        {
            // The lower and upper tolerance patterns are separate values stored without any check
            // against LowerNum or UpperNum.
            set
            {
                this.meLowerToleranceType = value;
            }
            get
            {
                return this.meLowerToleranceType;
            }
        }

        /// <summary>
        /// 測定素材の尤度判定上限値指定パターン
        /// </summary>
        [XmlIgnore]
        public E_UpperToleranceType UpperToleranceType
        {
            set
            {
                this.meUpperToleranceType = value;
            }
            get
            {
                return this.meUpperToleranceType;
            }
        }

        /// <summary>
        /// 「インデックス」の使用可否
        /// </summary>
        /// <value>
        /// <c>true</c>: 使用しない; otherwise, <c>false</c>.
        /// </value>
        [XmlIgnore]
        public bool IsRemoveIndex
        {
            // True means the index is not used; the field starts false, so a new record allows the
            // index until this is set.
            set
            {
                this.moIsRemoveIndex = value;
            }
            get
            {
                return this.moIsRemoveIndex;
            }
        }

        /// <summary>
        /// 測定項目種別を取得または設定する
        /// </summary>
        [XmlIgnore]
        internal UnitManager.E_ValueType ValueType
        {
            // Internal, so only code in this assembly can set it, though Copy still carries it
            // across.
            set
            {
                this.meValueType = value;
            }
            get
            {
                return this.meValueType;
            }
        }

        /// <summary>
        /// 偏差を取得または設定
        /// </summary>
        [XmlIgnore]
        public double DeviationNum
        {
            // DeviationNum, UpperNum and LowerNum hold numbers beside the display strings
            // Deviation, UpperToSystemString and LowerToSystemString; setting one kind does not
            // update the other.
            set
            {
                this.mdDeviationNum = value;
            }
            get
            {
                return this.mdDeviationNum;
            }
        }

        /// <summary>
        /// 上限値を取得または設定
        /// </summary>
        [XmlIgnore]
        public double UpperNum
        {
            set
            {
                this.mdUpperNum = value;
            }
            get
            {
                return this.mdUpperNum;
            }
        }

        /// <summary>
        /// 下限値を取得または設定
        /// </summary>
        [XmlIgnore]
        public double LowerNum
        {
            set
            {
                this.mdLowerNum = value;
            }
            get
            {
                return this.mdLowerNum;
            }
        }

        /// <summary>
        /// QDasレコードを取得する
        /// </summary>
        [XmlIgnore]
        public QDasParamItem QDasParamItem
        {
            // Read-only: the field is created with the object, so each record owns its own
            // QDasParamItem, which callers change in place and Copy fills through the item's own
            // Copy.
            get
            {
                return this.moQDasParamItem;
            }
        }

        /// <summary>QDas情報</summary>
        [NonSerialized]
        private QDasParamItem moQDasParamItem = new QDasParamItem();
        #endregion プロパティ

        #region メソッド
        /// <summary>
        /// [コンストラクタ]
        /// </summary>
        public RecordCalcResultBody()
        {
        }

        /// <summary>
        /// [オブジェクトコピー]
        /// </summary>
        /// <param name="oData">コピー元</param>
        public void Copy(RecordCalcResultBody oData)
        {
            // Copies each property of oData in turn, and a null oData throws
            // NullReferenceException on this first read; strings are immutable, so an edit to one
            // record's string never shows up in the other.
            this.ParameterCondition = oData.ParameterCondition;
            this.CollationType = oData.CollationType;
            this.Status = oData.Status;
            this.Symbol = oData.Symbol;
            this.Actual = oData.Actual;
            this.Nominal = oData.Nominal;
            this.Deviation = oData.Deviation;
            this.UpperToSystemString = oData.UpperToSystemString;
            this.LowerToSystemString = oData.LowerToSystemString;
            this.UpperToSystemStringUnit = oData.UpperToSystemStringUnit;
            this.LowerToSystemStringUnit = oData.LowerToSystemStringUnit;
            this.Over = oData.Over;
            this.ActualToSystemString = oData.ActualToSystemString;
            this.NominalToSystemString = oData.NominalToSystemString;
            this.DeviationToSystemString = oData.DeviationToSystemString;
            this.UppertoleranceToSystemString = oData.UppertoleranceToSystemString;
            this.LowertoleranceToSystemString = oData.LowertoleranceToSystemString;
            this.OverQuantityToSystemString = oData.OverQuantityToSystemString;
            this.ActualToStandardString = oData.ActualToStandardString;
            this.NominalToStandardString = oData.NominalToStandardString;
            this.DeviationToStandardString = oData.DeviationToStandardString;
            this.UpperToStandardString = oData.UpperToStandardString;
            this.LowerToStandardString = oData.LowerToStandardString;
            this.OverQuantityStandard = oData.OverQuantityStandard;
            // Digit, the enums, the flag and the numbers are value types and are copied by value.
            this.Digit = oData.Digit;
            this.Unit = oData.Unit;
            this.UnitNoDms = oData.UnitNoDms;
            this.LowerToleranceType = oData.LowerToleranceType;
            this.UpperToleranceType = oData.UpperToleranceType;
            this.IsRemoveIndex = oData.IsRemoveIndex;
            this.ValueType = oData.ValueType;
            this.DeviationNum = oData.DeviationNum;
            this.UpperNum = oData.UpperNum;
            this.LowerNum = oData.LowerNum;
            // QDasParamItem has no setter, so the source's contents are copied into this record's
            // own item and the instance is not shared.
            this.QDasParamItem.Copy(oData.QDasParamItem);
        }

        /// <summary>
        /// [オブジェクトコピー]
        /// </summary>
        /// <returns>計算結果情報(明細)</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:引数を検証します", MessageId = "0", Justification = "this 参照を使用しているためなし")]
        public RecordCalcResultBody Clone()
        {
            // The clone is a new record filled by Copy, so it gets its own QDasParamItem while
            // sharing the same immutable string instances as this one.
            RecordCalcResultBody oResult = new RecordCalcResultBody();
            oResult.Copy(this);
            return oResult;
        }
        #endregion メソッド
    }
}
