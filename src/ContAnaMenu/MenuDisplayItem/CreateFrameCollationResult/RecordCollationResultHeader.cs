/*
 * Holds one header row of the collation-result panel: parameter name, process condition,
 * calculation kind, process type, status and three numeric tolerance values, plus the list of
 * detail rows shown under it. The constructor gives each header an empty SerializableCollection of
 * rows. Copy moves every value across but assigns the row list by reference, so a header filled by
 * Copy or made by Clone shares its row list, and the rows in it, with the source. All properties
 * carry XmlIgnore, so XmlSerializer writes none of this state.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult
{
    #region ■ declaration Official Class
    /// <summary>
    /// 集計結果パネルの、ヘッダー部に表示する１行の情報を管理するクラスです。
    /// </summary>
    public class RecordCollationResultHeader
    {
        #region ■ Fields
        /// <summary>パラメータ名称</summary>
		[NonSerialized]
		private string msParameterName = string.Empty;
		/// <summary>パラメータコンディション</summary>
		[NonSerialized]
		private E_ProcessCondition meProcessCondition;
		/// <summary>算出種別</summary>
		[NonSerialized]
		private string msCalcKind = string.Empty;
		/// <summary>処理タイプ</summary>
		[NonSerialized]
		private ContAnaProcess.E_ContAnaProcessType meProcessType;
		/// <summary>CollationResultBody構造体集合</summary>
		[NonSerialized]
		private List<RecordCollationResultBody> moBodyData;

		/// <summary>状態</summary>
		[NonSerialized]
		private string msStatus = string.Empty;
		/// <summary>公差差数値</summary>
		[NonSerialized]
		private double mdDeviationNum;
		/// <summary>上公差数値</summary>
		[NonSerialized]
		private double mdUpperNum;
		/// <summary>下公差数値</summary>
		[NonSerialized]
		private double mdLowerNum;
		#endregion

		#region ■ Property
		/// <summary>
		/// パラメータ名称を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string ParameterName
		{
			get
			{
				return msParameterName;
			}
			set
			{
				msParameterName = value;
			}
		}

		/// <summary>
		/// パラメータコンディションを取得、設定します。
		/// </summary>
		/// <value><c>E_ProcessCondition</c></value>
		[XmlIgnore]
		public E_ProcessCondition ProcessCondition
		{
			get
			{
				return meProcessCondition;
			}
			set
			{
				meProcessCondition = value;
			}
		}

		/// <summary>
		/// 算出種別を取得、設定します。
		/// </summary>
		/// <value><c>string</c></value>
		[XmlIgnore]
		public string CalcKind
		{
			get
			{
				return msCalcKind;
			}
			set
			{
				msCalcKind = value;
			}
		}

		/// <summary>
		/// 処理タイプを取得、設定します。
		/// </summary>
		/// <value></value>
		[XmlIgnore]
		public ContAnaProcess.E_ContAnaProcessType ProcessType
		{
			get
			{
				return meProcessType;
			}
			set
			{
				meProcessType = value;
			}
		}

		/// <summary>
		/// CollationResultBody構造体集合を取得、設定します。
		/// </summary>
		/// <value><c>List<RecordCollationResultBody></c></value>
		[XmlIgnore]
		public List<RecordCollationResultBody> LstCollationResultBody
		{
			get
			{
				// Returns the live list, so rows added or removed through it change this header
				// directly; the setter has no null check, so the list can be null after a caller
				// assigns null.
				return moBodyData;
			}
			set
			{
				moBodyData = value;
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
				return msStatus;
			}
			set
			{
				msStatus = value;
			}
		}

		/// <summary>
		/// 公差差数値を取得、設定します。
		/// </summary>
		/// <value><c>double</c></value>
		[XmlIgnore]
		public double DeviationNum
		{
			// DeviationNum, UpperNum and LowerNum are doubles that start at 0.0 and are stored as
			// given; nothing here derives one from another.
			get
			{
				return mdDeviationNum;
			}
			set
			{
				mdDeviationNum = value;
			}
		}

		/// <summary>
		/// 上公差数値を取得、設定します。
		/// </summary>
		/// <value><c>double</c></value>
		[XmlIgnore]
		public double UpperNum
		{
			get
			{
				return mdUpperNum;
			}
			set
			{
				mdUpperNum = value;
			}
		}

		/// <summary>
		/// 下公差数値を取得、設定します。
		/// </summary>
		/// <value><c>double</c></value>
		[XmlIgnore]
		public double LowerNum
		{
			get
			{
				return mdLowerNum;
			}
			set
			{
				mdLowerNum = value;
			}
		}
		#endregion

		#region ■ Constructor
		/// <summary>
		/// コンストラクターです。
		/// </summary>
		public RecordCollationResultHeader()
		{
			// SerializableCollection is assigned to a List property, so it is a List subtype; this
			// makes the list non-null right after construction.
			this.LstCollationResultBody = new SerializableCollection<RecordCollationResultBody>();
		}
		#endregion

		#region ■ Method

		/// <summary>
		/// オブジェクトをコピーします。
		/// </summary>
		/// <param name="oData">コピー元オブジェクト。</param>
		public void Copy(RecordCollationResultHeader oData)
		{
			this.ProcessType = oData.ProcessType;
			this.ParameterName = oData.ParameterName;
			this.Status = oData.Status;
			this.CalcKind = oData.CalcKind;
			// Copies the reference only: afterwards both headers point at one list, and a row
			// added through either one appears in both.
			this.LstCollationResultBody = oData.LstCollationResultBody;
			this.ProcessCondition = oData.ProcessCondition;
			this.DeviationNum = oData.DeviationNum;
			this.UpperNum = oData.UpperNum;
			this.LowerNum = oData.LowerNum;
		}

		/// <summary>
		/// オブジェクトを複製します。
		/// </summary>
		/// <returns>自身と同じ内容を持った、新たなオブジェクト。</returns>
		public RecordCollationResultHeader Clone()
		{
			RecordCollationResultHeader other = new RecordCollationResultHeader();
			// Copy replaces the empty list the constructor just made with this header's list, so
			// the clone shares body rows; independent rows would need
			// RecordCollationResultBody.Clone per row.
			other.Copy(this);
			return other;
		}
		#endregion
    }
    #endregion
}
