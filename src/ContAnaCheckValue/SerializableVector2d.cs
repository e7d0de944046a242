/*
 * Holds an XZ vector as two check-backed components that XmlSerializer writes as X and Z. Copy
 * overloads and Vector2d() move values between this form and the calculation library. Static
 * helpers build fixed axis vectors and a vector between two points.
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
	[Serializable]
	public class SerializableVector2d
	{
		/// X軸方向ベクトルの値を保持するクラスオブジェクト
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckX = new CheckDoubleXFull(0.0);

		/// <summary>
		/// X軸方向ベクトルの値を保持するクラスオブジェクトへのアクセサ
		/// </summary>
		[XmlElement(ElementName = "X")]
		public double X
		{
			get{ return this.moCheckX.Data; }
			set{ this.moCheckX.Data = value; }
		}


		/// Z軸方向ベクトルの値を保持するクラスオブジェクト
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckZ = new CheckDoubleZFull(0.0);

		/// <summary>
		/// Z軸方向ベクトルの値を保持するクラスオブジェクトへのアクセサ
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
		public SerializableVector2d()
		{
		}


		/// <summary>
		/// コンストラクタ２
		/// </summary>
		public SerializableVector2d(double dX, double dZ)
		{
			// Goes through the properties so the values land in the check objects.
			this.X = dX;
			this.Z = dZ;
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
		public void Copy(SerializableVector2d obj)
		{
			this.X = obj.X;
			this.Z = obj.Z;
		}

		public void Copy(IRVector2d oVector2d)
		{
			this.X = oVector2d.X;
			this.Z = oVector2d.Z;
		}
		
		public Vector2d Vector2d()
		{
			return new Vector2d(X, Z);
		}

		public static Vector2d CreateErrorZeroVector2d(IRPoint2d oPoint1, IRPoint2d oPoint2)
		{
			// When both points are equal, as judged by IRPoint2d's Equals, no vector is formed
			// from them and the unit X-axis vector (1, 0) is returned instead; for example, (3, 4)
			// and (3, 4) give (1, 0).
			if (oPoint1.Equals(oPoint2))
			{
				return new Vector2d(1.0, 0.0);
			}
			else
			{
				return new Vector2d(oPoint1, oPoint2);
			}
		}
		/// <summary>
		/// Each axis helper builds a new vector on every call.
		/// </summary>
		public static Vector2d Vector2dXAxis()
		{
			return new Vector2d(1.0, 0.0);
		}
		public static Vector2d Vector2dZAxis()
		{
			return new Vector2d(0.0, 1.0);
		}
		public static Vector2d Vector2dXAxisMinus()
		{
			return new Vector2d(-1.0, 0.0);
		}
	}
}
