/*
 * Holds a cursor band condition made of a vertical and a horizontal cursor value, each kept in its
 * own check object behind a double property. The vertical cursor uses a Z-axis check class and the
 * horizontal one an X-axis class, both built with 100000.0. Clone builds a fresh instance and
 * fills it through Copy, and RecalcCondCheck compares two instances field by field.
 */
using System;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CursorBand
{
	/// <summary>
	/// カーソルバンド条件
	/// </summary>
	[Serializable]
	public class CursorBandCond
	{
		/// <summary>
		/// 垂直方向カーソルのチェッククラス
		/// </summary>
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckVerticalCursor = new CheckDoubleZGreater0ToPlusLimit( 100000.0 );
		/// <summary>
		/// 垂直方向カーソルのチェッククラスのプロパティ
		/// </summary>
		public CheckDoubleContAna CheckVerticalCursor
		{
			get { return moCheckVerticalCursor; }
		}
		/// <summary>
		/// 垂直方向カーソル
		/// </summary>
		[XmlElement( ElementName = "VerticalCursor" )]
		public double VerticalCursor
		{
			get { return moCheckVerticalCursor.Data; }
			set { moCheckVerticalCursor.Data = value; }
		}

		/// <summary>
		/// 水平方向カーソルのチェッククラス
		/// </summary>
		[NonSerialized]
		private readonly CheckDoubleContAna moCheckHorizontalCursor = new CheckDoubleXGreater0ToPlusLimit( 100000.0 );
		/// <summary>
		/// 水平方向カーソルのチェッククラスのプロパティ
		/// </summary>
		public CheckDoubleContAna CheckHorizontalCursor
		{
			get { return moCheckHorizontalCursor; }
		}
		/// <summary>
		/// 水平方向カーソル
		/// </summary>
		[XmlElement( ElementName = "HorizontalCursor" )]
		public double HorizontalCursor
		{
			get { return moCheckHorizontalCursor.Data; }
			set { moCheckHorizontalCursor.Data = value; }
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CursorBandCond()
			: base()
		{
		}
		/// <summary>
		/// データの検査
		/// </summary>
		public void CheckData()
		{
		}
		/// <summary>
		/// このオブジェクトにコピー
		/// </summary>
		/// <param name="obj"></param>
		public void Copy( CursorBandCond obj )
		{
			// Both values go through the setters into this instance's check objects; a null obj
			// throws on the first read.
			this.VerticalCursor = obj.VerticalCursor;
			this.HorizontalCursor = obj.HorizontalCursor;
		}
		/// <summary>
		/// オブジェクトのクローン
		/// </summary>
		/// <returns></returns>
		public CursorBandCond Clone()
		{
			// The new instance has its own check objects, so later changes to the clone leave the
			// source untouched.
			CursorBandCond oDest = new CursorBandCond();
			// クローンを作成する
			oDest.Copy( this );
			return oDest;
		}
		/// <summary>
		/// 再集約でのみ使用する条件の成立まで判定する
		/// </summary>
		/// <param name="obj">比較対象のオブジェクト</param>
		/// <returns>成立・不成立</returns>
		public bool RecalcCondCheck( CursorBandCond obj )
		{
			// VerticalCursor
			if( !JudgeConstant.IsEqual( VerticalCursor, obj.VerticalCursor ) )
			{
				// The method returns true at the first field that differs. For example,
				// VerticalCursor 10.0 against 12.0 returns here without comparing the horizontal
				// values. It returns false only when both pairs pass IsEqual.
				return true;
			}
			// HorizontalCursor
			if( !JudgeConstant.IsEqual( HorizontalCursor, obj.HorizontalCursor ) )
			{
				return true;
			}
			return false;
		}
	}
}
