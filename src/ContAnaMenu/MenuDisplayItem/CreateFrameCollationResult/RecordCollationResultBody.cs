/*
 * Holds one detail row of the collation-result panel as already formatted strings. Actual, nominal
 * and deviation values and the tolerances are each kept once in a system-unit form and once in a
 * standard-unit form, alongside unit labels, a digit count, the value type, the two tolerance
 * kinds, a parameter condition and a QDas parameter item. Each property is a plain pass-through to
 * its backing field with no conversion, check or cross-update, so callers must fill every form
 * they later read. Copy pulls all values from another row, and Clone builds a fresh row and fills
 * it through Copy. Every property carries XmlIgnore, so XmlSerializer writes none of this state.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.Document.Statistics;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas;
using Brasanor.Selrazo.Tims.Document.Statistics.QDas.QDasOutputSetting;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult
{
	/// <summary>
	/// 集計結果パネルの、明細行に表示する１行の情報を管理するクラスです。
	/// </summary>
	public class RecordCollationResultBody
	{
		#region ■ Fields
		/// <summary>状態</summary>
		[NonSerialized]
		private string msStatus = string.Empty;
		/// <summary>記号</summary>
		[NonSerialized]
		private string msSymbol = string.Empty;
		/// <summary>実測値</summary>
		[NonSerialized]
		private string msActual = string.Empty;
		/// <summary>公称値</summary>
		[NonSerialized]
		private string msNominal = string.Empty;
		/// <summary>偏差</summary>
		[NonSerialized]
		private string msDeviation = string.Empty;
		/// <summary>上公差</summary>
		[NonSerialized]
		private string msUpperToSystemString = string.Empty;
		/// <summary>下公差</summary>
		[NonSerialized]
		private string msLowerToSystemString = string.Empty;
        /// <summary>上公差（単位つき）</summary>
        [NonSerialized]
        private string msUpperToSystemStringUnit = string.Empty;
        /// <summary>下公差（単位つき）</summary>
        [NonSerialized]
        private string msLowerToSystemStringUnit = string.Empty;
		/// <summary>判定</summary>
		[NonSerialized]
		private string msOver = string.Empty;
		/// <summary>パラメータ条件</summary>
		[NonSerialized]
		private E_ParameterCondition meParameterCondition;

		/// <summary>実測値（システム単位）</summary>
		[NonSerialized]
		private string msActualToSystemString = string.Empty;
		/// <summary>公称値（システム単位）</summary>
		[NonSerialized]
		private string msNominalToSystemString = string.Empty;
		/// <summary>偏差（システム単位）</summary>
		[NonSerialized]
		private string msDeviationToSystemString = string.Empty;
		/// <summary>上公差Ｈ値（システム単位）</summary>
		[NonSerialized]
		private string msUppertoleranceToSystemString = string.Empty;
		/// <summary>下公差Ａ値（システム単位）</summary>
		[NonSerialized]
		private string msLowertoleranceToSystemString = string.Empty;
		/// <summary>範囲割合（システム単位）</summary>
		[NonSerialized]
		private string msOverQuantityToSystemString = string.Empty;
		/// <summary>実測値（標準単位）</summary>
		[NonSerialized]
		private string msActualToStandardString = string.Empty;
		/// <summary>公称値（標準単位）</summary>
		[NonSerialized]
		private string msNominalToStandardString = string.Empty;
		/// <summary>偏差（標準単位）</summary>
		[NonSerialized]
		private string msDeviationToStandardString = string.Empty;
		/// <summary>上公差H値（標準単位）</summary>
		[NonSerialized]
		private string msUpperToStandardString = string.Empty;
		/// <summary>下公差Ａ値（標準単位）</summary>
		[NonSerialized]
		private string msLowerToStandardString = string.Empty;
		/// <summary>範囲割合（標準単位）</summary>
		[NonSerialized]
		private string msOverQuantityStandard = string.Empty;
		/// <summary>小数点</summary>
		[NonSerialized]
		private int miDigit;
		/// <summary>単位（デフォルト単位つき）</summary>
		[NonSerialized]
		private string msUnit = string.Empty;
		/// <summary>単位（デフォルト単位なし）</summary>
		[NonSerialized]
		private string msUnitNoDms = string.Empty;
		/// <summary>偏差用単位（デフォルト単位つき）</summary>
		[NonSerialized]
		private string msUnitDeviation = string.Empty;
		/// <summary>偏差用単位（デフォルト単位なし）</summary>
		[NonSerialized]
		private string msUnitDeviationNoDms = string.Empty;
		/// <summary>値のタイプ</summary>
		[NonSerialized]
		private UnitManager.E_ValueType meValueType;
		/// <summary>下公差の種類（片側公差/バイラテラル公差）</summary>
		[NonSerialized]
		private E_LowerToleranceType meLowerToleranceType;
		/// <summary>上公差の種類（片側公差/バイラテラル公差）</summary>
		[NonSerialized]
		private E_UpperToleranceType meUpperToleranceType;
		/// <summary>QDas書式上の情報</summary>
		[NonSerialized]
		private QDasParamItem moQDasParamItem = new QDasParamItem();
		#endregion

		#region ■ Property
		/// <summary>
		/// パラメータ条件を取得、設定します。
		/// </summary>
		/// <value><c>E_ParameterCondition</c></value>
		[XmlIgnore]
		public E_ParameterCondition ParameterCondition
		{
			// Until set this returns default(E_ParameterCondition), the enum's zero value, since
			// neither the field nor the constructor assigns one.
			get
			{
				return meParameterCondition;
			}
			set
			{
				meParameterCondition = value;
			}
		}

		/// <summary>
		/// 状態を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string Status
		{
			get
			{
				// Returns string.Empty until assigned, because every string field is initialised
				// that way; the setter has no null check, so a stored null comes back as null.
				return msStatus;
			}
			set
			{
				msStatus = value;
			}
		}

		/// <summary>
		/// 記号を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string Symbol
		{
			get
			{
				return msSymbol;
			}
			set
			{
				msSymbol = value;
			}
		}

		/// <summary>
		/// 実測値を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string Actual
		{
			get
			{
				// Actual, Nominal and Deviation are plain display strings; their system-unit and
				// standard-unit counterparts further down are separate fields that this value does
				// not feed.
				return msActual;
			}
			set
			{
				msActual = value;
			}
		}

		/// <summary>
		/// 公称値を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string Nominal
		{
			get
			{
				return msNominal;
			}
			set
			{
				msNominal = value;
			}
		}

		/// <summary>
		/// 偏差を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string Deviation
		{
			get
			{
				return msDeviation;
			}
			set
			{
				msDeviation = value;
			}
		}

		/// <summary>
		/// 上公差を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string UpperToSystemString
		{
			get
			{
				// Holds a value separate from UppertoleranceToSystemString and from
				// UpperToSystemStringUnit; none of the three is derived from another, so changing
				// one leaves the others as they were.
				return msUpperToSystemString;
			}
			set
			{
				msUpperToSystemString = value;
			}
		}

		/// <summary>
		/// 下公差を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string LowerToSystemString
		{
			get
			{
				return msLowerToSystemString;
			}
			set
			{
				msLowerToSystemString = value;
			}
		}

        /// <summary>
        /// 上公差（単位つき）を取得、設定します。
        /// </summary>
        /// <value><c>string</c></value>
        [XmlIgnore]
        public string UpperToSystemStringUnit
        {
            get
            {
                // The unit-labelled form is stored independently of UpperToSystemString, so a
                // caller changing the tolerance must set both strings to keep them consistent.
                return msUpperToSystemStringUnit;
            }
            set
            {
                msUpperToSystemStringUnit = value;
            }
        }

        /// <summary>
        /// 下公差（単位つき）を取得、設定します。
        /// </summary>
        /// <value><c>string</c></value>
        [XmlIgnore]
        public string LowerToSystemStringUnit
        {
            get
            {
                return msLowerToSystemStringUnit;
            }
            set
            {
                msLowerToSystemStringUnit = value;
            }
        }
		/// <summary>
		/// 判定を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string Over
		{
			get
			{
				// Holds the judgement text as given; nothing here compares Actual against the
				// tolerances to produce it.
				return msOver;
			}
			set
			{
				msOver = value;
			}
		}

		/// <summary>
		/// 実測値（システム単位）を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string ActualToSystemString
		{
			get
			{
				// System-unit strings and their standard-unit twins such as ActualToStandardString
				// are filled separately; setting one never converts or updates the other.
				return msActualToSystemString;
			}
			set
			{
				msActualToSystemString = value;
			}
		}

		/// <summary>
		/// 公称値（システム単位）を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string NominalToSystemString
		{
			get
			{
				return msNominalToSystemString;
			}
			set
			{
				msNominalToSystemString = value;
			}
		}

		/// <summary>
		/// 偏差（システム単位）を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string DeviationToSystemString
		{
			get
			{
				return msDeviationToSystemString;
			}
			set
			{
				msDeviationToSystemString = value;
			}
		}

		/// <summary>
		/// 上公差Ｈ値（システム単位）を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string UppertoleranceToSystemString
		{
			get
			{
				return msUppertoleranceToSystemString;
			}
			set
			{
				msUppertoleranceToSystemString = value;
			}
		}

		/// <summary>
		/// 下公差Ａ値（システム単位）を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string LowertoleranceToSystemString
		{
			get
			{
				return msLowertoleranceToSystemString;
			}
			set
			{
				msLowertoleranceToSystemString = value;
			}
		}

		/// <summary>
		/// 範囲割合（システム単位）を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string OverQuantityToSystemString
		{
			get
			{
				// This range-ratio string pairs with OverQuantityStandard, whose name lacks the
				// ToStandardString suffix that the other standard-unit members carry.
				return msOverQuantityToSystemString;
			}
			set
			{
				msOverQuantityToSystemString = value;
			}
		}

		/// <summary>
		/// 実測値（標準単位）を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string ActualToStandardString
		{
			get
			{
				return msActualToStandardString;
			}
			set
			{
				msActualToStandardString = value;
			}
		}

		/// <summary>
		/// 公称値（標準単位）を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string NominalToStandardString
		{
			get
			{
				return msNominalToStandardString;
			}
			set
			{
				msNominalToStandardString = value;
			}
		}

		/// <summary>
		/// 偏差（標準単位）を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string DeviationToStandardString
		{
			get
			{
				return msDeviationToStandardString;
			}
			set
			{
				msDeviationToStandardString = value;
			}
		}

		/// <summary>
		/// 上公差Ｈ値（標準単位）を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string UpperToStandardString
		{
			// By their field comments, UpperToStandardString and LowerToStandardString pair with
			// UppertoleranceToSystemString and LowertoleranceToSystemString rather than with the
			// UpperToSystemString pair.
			get
			{
				return msUpperToStandardString;
			}
			set
			{
				msUpperToStandardString = value;
			}
		}

		/// <summary>
		/// 下公差Ａ値（標準単位）を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string LowerToStandardString
		{
			get
			{
				return msLowerToStandardString;
			}
			set
			{
				msLowerToStandardString = value;
			}
		}

		/// <summary>
		/// 範囲割合（標準単位）を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string OverQuantityStandard
		{
			get
			{
				return msOverQuantityStandard;
			}
			set
			{
				msOverQuantityStandard = value;
			}
		}

		/// <summary>
		/// 小数点処理桁数を取得、設定します。
		/// </summary>
		/// <value><c>int</c></value>
		[XmlIgnore]
		public int Digit
		{
			get
			{
				// Defaults to 0 and is stored without a range check, so a negative count is kept
				// as given; this class never applies it to any of its strings.
				return miDigit;
			}
			set
			{
				miDigit = value;
			}
		}

		/// <summary>
		/// 単位を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string Unit
		{
			get
			{
				// Unit and UnitNoDms are independent labels, as are UnitDeviation and
				// UnitDeviationNoDms; callers pick the variant, and nothing here chooses between
				// them.
				return msUnit;
			}
			set
			{
				msUnit = value;
			}
		}

		/// <summary>
		/// 単位取得、設定します。（dmsなし）
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string UnitNoDms
		{
			get
			{
				return msUnitNoDms;
			}
			set
			{
				msUnitNoDms = value;
			}
		}

		/// <summary>
		/// 偏差単位を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string UnitDeviation
		{
			get
			{
				return msUnitDeviation;
			}
			set
			{
				msUnitDeviation = value;
			}
		}

		/// <summary>
		/// 偏差単位取得、設定します。（dmsなし）
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string UnitDeviationNoDms
		{
			get
			{
				return msUnitDeviationNoDms;
			}
			set
			{
				msUnitDeviationNoDms = value;
			}
		}

		/// <summary>
		/// 値の種類を取得、設定します。
		/// </summary>
		/// <value></value>
		[XmlIgnore]
		internal UnitManager.E_ValueType ValueType
		{
			// Internal, so only code in the same assembly can read or set the value type, unlike
			// the public members around it.
			get
			{
				return meValueType;
			}
			set
			{
				meValueType = value;
			}
		}

		/// <summary>
		/// 下公差の種類（バイラテラル公差/片側公差）を取得、設定します。
		/// </summary>
		/// <value><c>E_lowerToleranceType</c></value>
		[XmlIgnore]
		public E_LowerToleranceType LowerToleranceType
		{
			// Like UpperToleranceType below, this holds the enum's zero value until assigned; the
			// two kinds are independent and may differ.
			get
			{
				return meLowerToleranceType;
			}
			set
			{
				meLowerToleranceType = value;
			}
		}

		/// <summary>
		/// 上公差の種類（バイラテラル公差/片側公差）を取得、設定します。
		/// </summary>
		/// <value><c>E_upperToleranceType</c></value>
		[XmlIgnore]
		public E_UpperToleranceType UpperToleranceType
		{
			get
			{
				return meUpperToleranceType;
			}
			set
			{
				meUpperToleranceType = value;
			}
		}

		/// <summary>
		/// QDas書式情報を取得します。
		/// </summary>
		/// <value><c>QDasParamItem</c></value>
		[XmlIgnore]
		public QDasParamItem QDasParamItem
		{
			// Getter only: the instance comes from the field initialiser and is never replaced, so
			// callers edit it in place and Copy fills it rather than swapping it.
			get
			{
				return moQDasParamItem;
			}
		}

		#endregion

		#region ■ Constructor
		/// <summary>
		/// コンストラクターです。
		/// </summary>
		public RecordCollationResultBody()
		{
		}
		#endregion

		#region ■ Method

		/// <summary>
		/// オブジェクトをコピーします。
		/// </summary>
		/// <param name="oData">コピー元オブジェクト。</param>
		public void Copy(RecordCollationResultBody oData)
		{
			// Copies every field. The values are plain strings, ints or enums, assigned by
			// reference or value.
			this.Status = oData.Status;
			// oData must not be null; the Status read just above already throws
			// NullReferenceException for a null source.
			this.Symbol = oData.Symbol;
			this.Actual = oData.Actual;
			this.Nominal = oData.Nominal;
			this.Deviation = oData.Deviation;
			// The two tolerance strings are copied together with their unit-labelled forms on the
			// next lines; leaving out either pair would put the copy's strings out of step.
			this.UpperToSystemString = oData.UpperToSystemString;
			this.LowerToSystemString = oData.LowerToSystemString;
			this.UpperToSystemStringUnit = oData.UpperToSystemStringUnit;
			this.LowerToSystemStringUnit = oData.LowerToSystemStringUnit;
			this.Over = oData.Over;
			this.ActualToSystemString = oData.ActualToSystemString;
			this.NominalToSystemString = oData.NominalToSystemString;
			this.DeviationToSystemString = oData.DeviationToSystemString;
			// Both the plain UpperToSystemString and this upper-tolerance string are carried,
			// since they are separate fields.
			this.UppertoleranceToSystemString = oData.UppertoleranceToSystemString;
			this.LowertoleranceToSystemString = oData.LowertoleranceToSystemString;
			this.OverQuantityToSystemString = oData.OverQuantityToSystemString;
			this.ActualToStandardString = oData.ActualToStandardString;
			this.NominalToStandardString = oData.NominalToStandardString;
			this.DeviationToStandardString = oData.DeviationToStandardString;
			this.UpperToStandardString = oData.UpperToStandardString;
			this.LowerToStandardString = oData.LowerToStandardString;
			this.OverQuantityStandard = oData.OverQuantityStandard;
			// Digit, ValueType and the tolerance kinds are value types, so the copy holds its own
			// values; the strings above share references, which is harmless because strings are
			// immutable.
			this.Digit = oData.Digit;
			this.Unit = oData.Unit;
			this.UnitNoDms = oData.UnitNoDms;
			this.UnitDeviation = oData.UnitDeviation;
			this.UnitDeviationNoDms = oData.UnitDeviationNoDms;
			// ValueType is internal, yet Copy reaches it because both sides are the same class.
			this.ValueType = oData.ValueType;
			this.LowerToleranceType = oData.LowerToleranceType;
			this.UpperToleranceType = oData.UpperToleranceType;
			// The order of these assignments does not matter, since no setter here has side
			// effects.
			this.ParameterCondition = oData.ParameterCondition;
			// Calls the item's own Copy instead of assigning a reference, which the getter-only
			// property could not take anyway, so this row and oData keep distinct QDas instances.
			this.QDasParamItem.Copy(oData.QDasParamItem);
		}

		/// <summary>
		/// オブジェクトを複製します。
		/// </summary>
		/// <returns>自身と同じ内容を持った、新たなオブジェクト。</returns>
		public RecordCollationResultBody Clone()
		{
			// Clone rests entirely on Copy, so the clone holds every value of this row.
			RecordCollationResultBody other = new RecordCollationResultBody();
			// The new row's QDasParamItem is its own instance from the field initialiser, so the
			// clone does not share it with this row.
			other.Copy(this);
			// Assigning any of the clone's properties later leaves this row untouched.
			return other;
		}
		#endregion
	}
}
