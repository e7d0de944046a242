/*
 * Holds the start and end points of a two-dimensional difference for XML serialization, each as
 * its own SerializablePoint2d. CheckData, Copy and Difference2d() all act on both points in the
 * same order, start then end. Difference2d() builds a new calculation-library object from the
 * current coordinates.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue
{
	/// <summary>
	/// 差座標オブジェクト用クラス
	/// </summary>
	[Serializable]
	public class SerializableDifference2d
	{
		/// <summary>始点座標の値を保持するクラスオブジェクト</summary>
		[NonSerialized]
		private SerializablePoint2d moStartPoint = new SerializablePoint2d();

		/// <summary>
		/// 始点座標の値を保持するクラスオブジェクトへのアクセサ
		/// </summary>
		[XmlElement(ElementName = "StartPoint")]
		public SerializablePoint2d StartPoint
		{
			get{ return this.moStartPoint; }
			// Assigning here swaps in the caller's object, so later edits through either reference
			// affect both.
			set{ this.moStartPoint = value; }
		}



		/// <summary>終点座標の値を保持するクラスオブジェクト</summary>
		[NonSerialized]
		private SerializablePoint2d moEndPoint = new SerializablePoint2d();

		/// <summary>
		/// 終点座標の値を保持するクラスオブジェクトへのアクセサ
		/// </summary>
		[XmlElement(ElementName = "EndPoint")]
		public SerializablePoint2d EndPoint
		{
			get{ return this.moEndPoint; }
			set{ this.moEndPoint = value; }
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SerializableDifference2d()
		{
		}


		/// <summary>
		/// 値チェック用メソッド
		/// </summary>
		public void CheckData()
		{
			this.StartPoint.CheckData();
			this.EndPoint.CheckData();
		}


		/// <summary>
		/// 値コピー用メソッド
		/// </summary>
		/// <param name="obj">コピー対象のオブジェクト</param>
		public void Copy(SerializableDifference2d obj)
		{
			// Writes coordinates into the existing points rather than taking over the source's
			// point objects.
			this.StartPoint.Copy(obj.StartPoint);
			this.EndPoint.Copy(obj.EndPoint);
		}

		public void Copy(IRDifference2d oDifference2d)
		{
			StartPoint.Copy(oDifference2d.StartPoint);
			EndPoint.Copy(oDifference2d.EndPoint);
		}

		public Difference2d Difference2d()
		{
			// Each call builds fresh Point2d values from the stored coordinates.
			return new Difference2d(StartPoint.Point2d(), EndPoint.Point2d());
		}
	}
}
