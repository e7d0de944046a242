/*
 * Holds the angle threshold used to judge aspheric leveling, stored in a readonly range-checking
 * wrapper whose Data the JudgeAngle property reads and writes for XML and Copy. The wrapper is
 * seeded with DegreeToRadian(1), so JudgeAngle holds that converted value rather than a count of
 * degrees.
 */
using System;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AsphereRotationTransfer
{
	/// <summary>
	/// 非球面用の水準出しの判定条件を示すクラス
	/// </summary>	
	[Serializable]	
	public class AsphereRotationTransferCond
	{
		/// <summary>
		/// 判定角度の設定、取得
		/// </summary>
		[NonSerialized]
		private readonly ContAnaCheckValue.CheckDoubleContAna moCheckJudgeAngle = new ContAnaCheckValue.Angle.CheckDoubleAngleGreater0To90(UnitChangeFunction.DegreeToRadian(1));

		//=====================================================================
		/// <summary>
		/// 判定角度チェック情報
		/// </summary>
		public ContAnaCheckValue.CheckDoubleContAna CheckJudgeAngle
		{ get { return this.moCheckJudgeAngle; } }

		/// <summary>
		/// 判定角度
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "JudgeAngle")]
		public double JudgeAngle
		{ get { return this.moCheckJudgeAngle.Data; } set { this.moCheckJudgeAngle.Data = value; } }
	
		/// <summary>
		/// インスタンス初期化処理
		/// </summary>
		public AsphereRotationTransferCond()
		{
		}

		/// <summary>
		/// 設定値判定処理
		/// </summary>
		public void CheckData()
		{

		}

		/// <summary>
		/// 非球面による水準出し判定条件の実態コピー
		/// </summary>
		/// <param name="obj">コピー元</param>
		public void Copy(AsphereRotationTransferCond obj)
		{
			// The value is copied through JudgeAngle, so it passes through this instance's own
			// check object.
			this.JudgeAngle = obj.JudgeAngle;
		}
	}
}
