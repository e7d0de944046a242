/*
 * Stores a line as three XZ points for XmlSerializer: a start point, an end point and a geometric
 * element point. A line read from an IRLine2d becomes two points by placing the end one direction
 * step past the base point. Line2d() turns the points back into a base point plus the vector from
 * start to end. The Copy overloads and constructors write into the existing point objects, while
 * the property setters replace them.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;



namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue
{
	/// <summary>
	/// 直線座標オブジェクト用クラス
	/// </summary>
	[Serializable]
	public class SerializableLine2d
	{

		/// <summary>始点座標の値を保持するクラスオブジェクト</summary>
		[NonSerialized]
		private SerializablePoint2d moStartPoint = new SerializablePoint2d();

		/// <summary>
		/// Built fresh from the start point on every read; it has no setter.
		/// </summary>
		public Point2d BasePoint
		{
			get{ return this.moStartPoint.Point2d(); }
		}

		/// <summary>
		/// 始点座標の値を保持するクラスオブジェクトへのアクセサ
		/// </summary>
		[XmlElement(ElementName = "StartPoint")]
		public SerializablePoint2d StartPoint
		{
			get{ return this.moStartPoint; }
			set{ this.moStartPoint = value; }
		}



		/// <summary>終点座標の値を保持するクラスオブジェクト</summary>
		[NonSerialized]
		private SerializablePoint2d moEndPoint = new SerializablePoint2d();

		/// <summary>
		/// Computed on each read from the current start and end points, so it follows any change to
		/// either; no value of its own is stored.
		/// </summary>
		public Vector2d DirectionCosine
		{
			get{ return new Vector2d(this.moStartPoint.Point2d(), this.moEndPoint.Point2d()); }
		}

		/// <summary>
		/// 終点座標の値を保持するクラスオブジェクトへのアクセサ
		/// </summary>
		[XmlElement(ElementName = "EndPoint")]
		public SerializablePoint2d EndPoint
		{
			get{ return this.moEndPoint; }
			set{ this.moEndPoint = value; }
		}


		/// <summary>幾何生成要素座標の値を保持するクラスオブジェクト</summary>
		[NonSerialized]
		private SerializablePoint2d moGeometricElementPoint = new SerializablePoint2d();

		/// <summary>
		/// 幾何生成要素座標の値を保持するクラスオブジェクトへのアクセサ
		/// </summary>
		[XmlElement(ElementName = "GeometricElementPoint")]
		public SerializablePoint2d GeometricElementPoint
		{
			get{ return this.moGeometricElementPoint; }
			set{ this.moGeometricElementPoint = value; }
		}



		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SerializableLine2d()
		{
		}


		/// コンストラクタ
		/// StartPoint、GeometricElementPointには始点を設定します。
		public SerializableLine2d(IRPoint2d oStartPoint, IRPoint2d oEndPoint)
		{
			this.StartPoint.Copy(oStartPoint);
			this.EndPoint.Copy(oEndPoint);
			this.GeometricElementPoint.Copy(oStartPoint);
		}


		/// コンストラクタ
		/// StartPoint、EndPointには始点、終点を、GeometricElementPointには幾何生成要素を設定します。
		public SerializableLine2d(IRPoint2d oStartPoint, IRPoint2d oEndPoint, IRPoint2d oGeometricElementPoint)
		{
			this.StartPoint.Copy(oStartPoint);
			this.EndPoint.Copy(oEndPoint);
			this.GeometricElementPoint.Copy(oGeometricElementPoint);
		}

		public SerializableLine2d(IRLine2d oLine2d)
		{
			Copy(oLine2d);
		}


		/// <summary>
		/// 値チェック用メソッド
		/// </summary>
		public void CheckData()
		{
			this.StartPoint.CheckData();
			this.EndPoint.CheckData();
			this.GeometricElementPoint.CheckData();
		}



		/// <summary>
		/// 値コピー用メソッド
		/// </summary>
		/// <param name="obj">コピー対象のオブジェクト</param>
		public void Copy(SerializableLine2d obj)
		{
			this.StartPoint.Copy(obj.StartPoint);
			this.EndPoint.Copy(obj.EndPoint);
			this.GeometricElementPoint.Copy(obj.GeometricElementPoint);
		}
		
		public void Copy(IRLine2d oLine2d)
		{
			this.StartPoint.Copy(oLine2d.BasePoint);
			// The end point is the base point moved by one direction step: base (10, 5) with
			// direction (0.6, 0.8) gives end (10.6, 5.8).
			this.EndPoint.Copy(new Point2d(oLine2d.BasePoint.X + oLine2d.Direction.X, oLine2d.BasePoint.Z + oLine2d.Direction.Z));
			// Only a base point and a direction are available here, so the geometric element point
			// takes the base point.
			this.GeometricElementPoint.Copy(oLine2d.BasePoint);
		}

		public Line2d Line2d()
		{
			return new Line2d(StartPoint.Point2d(), DirectionCosine);
		}
	}
}
