/*
 * Holds the default settings for best-fit collation: a display condition array and one parameter
 * value for each of X, Z and Angle, all stored as XML elements. A private static Default instance
 * is the shared template. NewDefault hands out a clone of it, and SaveDefault writes the current
 * values back into it. Parameter values are always copied into the entries made by the constructor
 * instead of replacing those objects.
 */
using System;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.DisplayArray;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.ZAxis;
using Brasanor.Selrazo.Tims.SerializationTools.Collections;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit
{
	/// <summary>
	/// Bestfit おけるデフォルト設定です。
	/// </summary>
	[Serializable()]
	public class BestFitDefaultCond : ContAnaProcessDefaultCond
	{
		[XmlElement(ElementName = "DisplayCondArray")]
		public DisplayCondArray DisplayCondArray
		{
			get { return moDisplayCondArray; }
			set { moDisplayCondArray = value; }
		}
		private DisplayCondArray moDisplayCondArray = new DisplayCondArray();

		[XmlElement(ElementName = "ParameterList")]
		public SerializableDictionary<E_ParameterType, ParameterValue> SerializeOnly_ParameterList
		{
			get
			{
				return moParameterList;
			}
			set
			{
				// During deserialization the entries built by the constructor are kept and only
				// their values are overwritten. Every incoming key must already be one of X, Z or
				// Angle.
				foreach (E_ParameterType eType in value.Keys)
				{
					moParameterList[eType].Copy(value[eType]);
				}
			}
		}

		[NonSerialized()]
		private SerializableDictionary<E_ParameterType, ParameterValue> moParameterList = new SerializableDictionary<E_ParameterType, ParameterValue>();

		[XmlIgnore()]
		public override SerializableDictionary<E_ParameterType, ParameterValue> ParameterList
		{
			get
			{
				return moParameterList;
			}
		}


		public BestFitDefaultCond()
		{
			// These three entries must exist before the ParameterList setter or Copy runs, because
			// both index them directly.
			moParameterList.Add(E_ParameterType.X, new ValueCoordinateX());
			moParameterList.Add(E_ParameterType.Z, new ValueCoordinateZ());
			moParameterList.Add(E_ParameterType.Angle, new ValueCoordinateAngle());
		}


		public override void Copy(ContAnaProcessDefaultCond oContAnaProcessDefaultCond)
		{
			base.Copy(oContAnaProcessDefaultCond);
			// The cast requires the argument to be a BestFitDefaultCond; any other subtype throws
			// InvalidCastException.
			BestFitDefaultCond oCond = (BestFitDefaultCond)oContAnaProcessDefaultCond;

			this.DisplayCondArray.Copy(oCond.DisplayCondArray);

			foreach (E_ParameterType eType in oCond.ParameterList.Keys)
			{
				this.ParameterList[eType].Copy(oCond.ParameterList[eType]);
			}
		}

		/// <summary>
		/// 条件設定内容をチェックし、異常があれば自身の内容を正常に変更します。
		/// </summary>
		public override void CheckData()
		{
			base.CheckData();
			DisplayCondArray.CheckData();
		}

		/// <summary>
		/// デフォルト設定データの複製を作成します。
		/// </summary>
		/// <returns>デフォルト設定データの複製</returns>
		public static BestFitDefaultCond NewDefault()
		{
			// Callers get a separate copy, so editing it leaves the shared template unchanged.
			return (BestFitDefaultCond)Default.Clone();
		}

		/// <summary>
		/// デフォルト設定データに現在のデータをコピーします。
		/// </summary>
		public override void SaveDefault()
		{
			// Later NewDefault calls start from the values saved here.
			Default.Copy(this);
		}

		#region 文字列情報
		/// <summary>
		/// 設定条件グループ名を取得します。
		/// </summary>
		public override string ReskeyCondGroupName
		{
			get { return "Res_Fitting"; }
		}
		#endregion


		/// <summary>
		/// デフォルト設定データです。
		/// </summary>
		private static readonly BestFitDefaultCond Default = new BestFitDefaultCond();
	} // End of Class BestFitDefaultCond.
} // End of Namespace Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.
