/*
 * Holds one point in the XZ plane, keeping X and Z in check objects built with the full double
 * range and exposing them as plain double properties for XML serialization. Copy overloads take
 * values from another instance or from an IRPoint2d. Point2d() and OriginPoint() produce
 * calculation-library points.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue
{
	/// <summary>
	/// XZ系2D座標オブジェクト用クラス
	/// </summary>
	[Serializable]
	public class SerializablePoint2d
	{
		/// <summary>X座標値を保持するクラスオブジェクト</summary>
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckX = new CheckDoubleXFull(0.0);
		
		/// <summary>
		/// X座標値を保持するクラスオブジェクトへのアクセサ
		/// </summary>
		[XmlElement(ElementName = "X")]
		public double X
		{
			get{ return this.moCheckX.Data; }
			set{ this.moCheckX.Data = value; }
		}



		/// <summary>Z座標値を保持するクラスオブジェクト</summary>
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckZ = new CheckDoubleZFull(0.0);

		/// <summary>
		/// Z座標値を保持するクラスオブジェクトへのアクセサ
		/// </summary>
		[XmlElement(ElementName = "Z")]
		public double Z
		{
			get{ return this.moCheckZ.Data; }
			set{ this.moCheckZ.Data = value; }
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SerializablePoint2d()
		{
		}


		/// <summary>
		/// 値チェック用メソッド
		/// </summary>
		public void CheckData()
		{
		}



		/// <summary>
		/// 値コピー用メソッド
		/// </summary>
		/// <param name="obj">コピー対象のオブジェクト</param>
		public void Copy(SerializablePoint2d obj)
		{
			// Copies values only; this instance's check objects stay in place because the fields
			// are readonly.
			this.X = obj.X;
			this.Z = obj.Z;
		}

		public void Copy(IRPoint2d oPoint2d)
		{
			this.X = oPoint2d.X;
			this.Z = oPoint2d.Z;
		}

		public Point2d Point2d()
		{
			// A new Point2d built from the current X and Z on each call, so later edits here do
			// not change it.
			return new Point2d(X, Z);
		}

		public static Point2d OriginPoint()
		{
			return new Point2d(0.0, 0.0);
		}
	}
}
