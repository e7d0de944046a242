/*
 * Holds a circle as a center point and a radius, each value kept in a check object, and exposes
 * them as properties that XmlSerializer writes. Copy fills it from another instance or an
 * IRCircle2d, and Circle2d() builds a calculation-library circle from the current values.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue
{
	/// <summary>
	/// 円座標オブジェクト用クラス
	/// </summary>
	[Serializable]
	public class SerializableCircle2d
	{
		/// <summary>円中心座標の値を保持するクラスオブジェクト</summary>
		[NonSerialized]
		SerializablePoint2d moCenterPoint = new SerializablePoint2d();
		
		/// <summary>
		/// The setter replaces the point object itself, so an assigned instance is shared with the
		/// caller, unlike Copy, which writes into the existing point.
		/// </summary>
		[XmlElement(ElementName = "CenterPoint")]
		public SerializablePoint2d CenterPoint
		{
			get{ return this.moCenterPoint; }
			set{ this.moCenterPoint = value; }
		}


		/// <summary>半径の値を保持するクラスオブジェクト</summary>
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckRadius = new CheckDoubleDimensionFull(0.0);

		/// <summary>
		/// 半径の値を保持するクラスオブジェクトへのアクセサ
		/// </summary>
		[XmlElement(ElementName = "Radius")]
		public double Radius
		{
			get{ return this.moCheckRadius.Data; }
			set{ this.moCheckRadius.Data = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SerializableCircle2d()
		{
		}


		/// <summary>
		/// 値チェック用メソッド
		/// </summary>
		public void CheckData()
		{
			this.CenterPoint.CheckData();
		}



		/// <summary>
		/// 値コピー用メソッド
		/// </summary>
		/// <param name="obj">コピー対象のオブジェクト</param>
		public void Copy(SerializableCircle2d obj)
		{
			// Copies coordinates into this circle's own point, so the two circles never share a
			// point object.
			this.CenterPoint.Copy(obj.CenterPoint);
			this.Radius = obj.Radius;
		}

		public void Copy(IRCircle2d oCircle2d)
		{
			CenterPoint.X = oCircle2d.CenterPoint.X;
			CenterPoint.Z = oCircle2d.CenterPoint.Z;
			this.Radius = oCircle2d.Radius;
		}

		public Circle2d Circle2d()
		{
			return new Circle2d(CenterPoint.Point2d(), Radius);
		}
	}
}
