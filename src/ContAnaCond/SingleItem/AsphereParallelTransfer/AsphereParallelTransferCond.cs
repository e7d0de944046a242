/*
 * Holds the length threshold used to judge parallel shift for aspheric shapes, kept in a
 * range-checking wrapper that JudgeLength exposes for XML and Copy. The wrapper is built with 1.0
 * and is readonly, so later changes go through its Data instead of replacing it.
 */
using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AsphereParallelTransfer
{
	/// <summary>
	/// 非球面用の平行移動量の判定条件
	/// </summary>
	[Serializable()]
	public class AsphereParallelTransferCond
	{
		/// <summary>
		/// 判定長さの設定、取得
		/// </summary>
		[NonSerialized()]
		private readonly ContAnaCheckValue.CheckDoubleContAna moCheckJudgeLength = new ContAnaCheckValue.Dimension.CheckDoubleDimensionGreater0ToPlusLimit(1.0);

		//=====================================================================
		/// <summary>
		/// 判定長さチェック情報
		/// </summary>
		public ContAnaCheckValue.CheckDoubleContAna CheckJudgeLength
		{
			get { return this.moCheckJudgeLength; }
		}

		/// <summary>
		/// 判定長さ
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "JudgeLength")]
		public double JudgeLength
		{
			get { return this.moCheckJudgeLength.Data; }
			set { this.moCheckJudgeLength.Data = value; }
		}
	
		/// <summary>
		/// インスタンス初期化処理
		/// </summary>
		public AsphereParallelTransferCond()
		{
		}

		/// <summary>
		/// 設定値判定処理
		/// </summary>
		public void CheckData()
		{
		}		

		/// <summary>
		/// 非球面用の平行移動量の判定条件の実態コピー
		/// </summary>
		/// <param name="obj">コピー元</param>
		public void Copy(AsphereParallelTransferCond obj)
		{
			// Copying through the property passes the source value into this instance's own check
			// object instead of sharing the source's.
			this.JudgeLength = obj.JudgeLength;
		}
	}
}
