/*
 * Holds the display settings for a rectangular grid with the same property layout as the line grid
 * condition: three flags, two line styles, two double grid pitches, and integer section counts,
 * scale pitches and decimal places for a vertical and a horizontal direction. Each flag or number
 * sits in a readonly NonSerialized check object behind a property. The property's XmlElement name
 * reuses the Angle and Radius names of the polar condition. The vertical pitch uses
 * CheckDoubleZGreater0ToPlusLimit and the horizontal one CheckDoubleXGreater0ToPlusLimit.
 * CheckData validates only the two line styles, and Copy transfers all thirteen settings from
 * another instance of this class.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

using DrawingPen = System.Drawing.Pen;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.XAxis;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.ZAxis;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid
{
	using Drawing = System.Drawing;
	/// <summary>
	/// The attribute applies to RectTypeGridCond even though the summary comment sits between the
	/// two.
	/// </summary>
	[System.Serializable]

	/// <summary>
	/// 矩形タイプグリッド条件のクラスです。
	/// </summary>
	public class RectTypeGridCond
	{
		#region グリッド表示有無
		/// <summary>
		/// グリッド表示有無のチェックデータを取得します。
		/// </summary>
		/// <value>グリッド表示有無のチェックデータ</value>
		public CheckBool CheckGridDisplayFlag { get { return moCheckGridDisplayFlag; } }

		/// <summary>
		/// グリッド表示有無を取得・設定します。
		/// </summary>
		/// <value>グリッド表示有無</value>
		[XmlElement(ElementName = "GridDisplayFlag")]
		public bool GridDisplayFlag
		{
			// All three flag checkers here are built with CheckBool(true), whereas the line grid
			// passes false to all three.
			get { return moCheckGridDisplayFlag.Data; }
			// No check happens in the setter; the value goes straight to the CheckBool that
			// CheckGridDisplayFlag also exposes.
			set { moCheckGridDisplayFlag.Data = value; }
		}

		/// <summary>グリッド表示有無チェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckBool moCheckGridDisplayFlag = new CheckBool(true);
		#endregion
		
		#region セパレータ表示有無
		/// <summary>
		/// セパレータ表示有無のチェックデータを取得します。
		/// </summary>
		/// <value>セパレータ表示有無のチェックデータ</value>
		public CheckBool CheckSeparatorDisplayFlag { get { return moCheckSeparatorDisplayFlag; } }

		/// <summary>
		/// セパレータ表示有無を取得・設定します。
		/// </summary>
		/// <value>セパレータ表示有無</value>
		[XmlElement(ElementName = "SeparatorDisplayFlag")]
		public bool SeparatorDisplayFlag
		{
			get { return moCheckSeparatorDisplayFlag.Data; }
			set { moCheckSeparatorDisplayFlag.Data = value; }
		}
		
		/// <summary>セパレータ表示有無チェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckBool moCheckSeparatorDisplayFlag = new CheckBool(true);
		#endregion
		
		#region 目盛り表示有無
		/// <summary>
		/// 目盛り表示有無のチェックデータを取得します。
		/// </summary>
		/// <value>目盛り表示有無のチェックデータ</value>
		public CheckBool CheckScaleDisplayFlag { get { return moCheckScaleDisplayFlag; } }

		/// <summary>
		/// 目盛り表示有無を取得・設定します。
		/// </summary>
		/// <value>目盛り表示有無</value>
		[XmlElement(ElementName = "ScaleDisplayFlag")]
		public bool ScaleDisplayFlag
		{
			// Shares one CheckBool with CheckScaleDisplayFlag, so a change made through either is
			// seen by both.
			get { return moCheckScaleDisplayFlag.Data; }
			set { moCheckScaleDisplayFlag.Data = value; }
		}

		/// <summary>目盛り表示有無チェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckBool moCheckScaleDisplayFlag = new CheckBool(true);
		#endregion
		
		#region グリッド線スタイル
		/// <summary>
		/// グリッド線スタイルを取得・設定します。
		/// </summary>
		/// <value>グリッド線スタイル</value>
		[XmlElement(ElementName = "GridLineStyle")]
		public ContAnaLineStyle GridLineStyle
		{
			// Returns the live style object, so edits made through this getter change this
			// condition directly.
			get { return moGridLineStyle; }
			// Storing null here makes CheckData and Copy throw NullReferenceException when they
			// call members on the style.
			set { moGridLineStyle = value; }
		}

		/// <summary>グリッド線スタイル</summary>
		private ContAnaLineStyle moGridLineStyle = new ContAnaLineStyle(Drawing.Drawing2D.DashStyle.Dash, PenWidth.Middle, System.Drawing.Color.DarkGray);
		#endregion
		
		#region セパレータスタイル
		/// <summary>
		/// セパレータスタイルを取得・設定します。
		/// </summary>
		/// <value>セパレータスタイル</value>
		[XmlElement(ElementName = "SeparatorStyle")]
		public ContAnaLineStyle SeparatorStyle
		{
			// The initializers give a dashed dark-grey grid line and a dotted light-blue
			// separator. These match the line grid's initializers and the polar grid's styles when
			// its constructor receives false.
			get { return moSeparatorStyle; }
			// Replacing the reference swaps in the caller's object. Copy avoids this by copying
			// into the existing one.
			set { moSeparatorStyle = value; }
		}

		/// <summary>セパレータスタイル</summary>
		private ContAnaLineStyle moSeparatorStyle = new ContAnaLineStyle(Drawing.Drawing2D.DashStyle.Dot, PenWidth.Middle, System.Drawing.Color.LightBlue);
		#endregion
		
		#region グリッドピッチ（角度）
		/// <summary>
		/// グリッドピッチ（角度）のチェックデータを取得します。
		/// </summary>
		/// <value>グリッドピッチ（角度）のチェックデータ</value>
		public CheckDoubleContAna CheckVerticalGridPitch{get{return moCheckVerticalGridPitch;}}
		
		/// <summary>
		/// グリッドピッチ角度[um]を取得・設定します。
		/// </summary>
		/// <value>グリッドピッチ角度[um]</value>
		[XmlElement(ElementName = "AnglePitch")]
		public double VerticalGridPitch
		{
			// Serialized as AnglePitch. The value is a double held by a
			// CheckDoubleZGreater0ToPlusLimit built with 10000.
			get{return moCheckVerticalGridPitch.Data;}
			set{moCheckVerticalGridPitch.Data = value;}
		}
		
		/// <summary>グリッドピッチ角度 [um] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckDoubleContAna moCheckVerticalGridPitch = new CheckDoubleZGreater0ToPlusLimit(10000);
		#endregion
		
		#region グリッドピッチ（半径）
		/// <summary>
		/// グリッドピッチ（半径）のチェックデータを取得します。
		/// </summary>
		/// <value>グリッドピッチ（半径）のチェックデータ</value>
		public CheckDoubleContAna CheckHorizontalGridPitch{get{return moCheckHorizontalGridPitch;}}
		
		/// <summary>
		/// グリッドピッチ（半径）[um]を取得・設定します。
		/// </summary>
		/// <value>グリッドピッチ（半径）[um]</value>
		[XmlElement(ElementName = "RadiusPitch")]
		public double HorizontalGridPitch
		{
			// Uses CheckDoubleXGreater0ToPlusLimit with the same 10000 argument. It is a double
			// here, while the line grid stores RadiusPitch as an int.
			get{return moCheckHorizontalGridPitch.Data;}
			set{moCheckHorizontalGridPitch.Data = value;}
		}
		
		/// <summary>グリッドピッチ半径 [um] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckDoubleContAna moCheckHorizontalGridPitch = new CheckDoubleXGreater0ToPlusLimit(10000);
		#endregion

		#region 区分数（角度）
		/// <summary>
		/// 区分数（角度）のチェックデータを取得します。
		/// </summary>
		/// <value>区分数（角度）のチェックデータ</value>
		public CheckInt CheckVerticalSectionCount{get{return moCheckVerticalSectionCount;}}
		
		/// <summary>
		/// 区分数（角度）[個]を取得・設定します。
		/// </summary>
		/// <value>区分数（角度）[個]</value>
		[XmlElement(ElementName = "AngleSectionCount")]
		public int VerticalSectionCount
		{
			// Section counts and scale pitches are built with CheckInt(2, 1, 100, null), the same
			// arguments as in the polar condition.
			get{return moCheckVerticalSectionCount.Data;}
			set{moCheckVerticalSectionCount.Data = value;}
		}
		
		/// <summary>区分数角度 [個] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckVerticalSectionCount = new CheckInt(2, 1, 100, null);
		#endregion
		
		#region 区分数（半径）
		/// <summary>
		/// 区分数（半径）のチェックデータを取得します。
		/// </summary>
		/// <value>区分数（半径）のチェックデータ</value>
		public CheckInt CheckHorizontalSectionCount{get{return moCheckHorizontalSectionCount;}}
		
		/// <summary>
		/// 区分数（半径）[個]を取得・設定します。
		/// </summary>
		/// <value>区分数（半径）[個]</value>
		[XmlElement(ElementName = "RadiusSectionCount")]
		public int HorizontalSectionCount
		{
			get{return moCheckHorizontalSectionCount.Data;}
			set{moCheckHorizontalSectionCount.Data = value;}
		}
		
		/// <summary>区分数半径 [個] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckHorizontalSectionCount = new CheckInt(2, 1, 100, null);
		#endregion
		
		#region 目盛ピッチ（角度） 
		/// <summary>
		/// 目盛ピッチ（角度）のチェックデータを取得します。
		/// </summary>
		/// <value>目盛ピッチ（角度）のチェックデータ</value>
		public CheckInt CheckVerticalScalePitch{get{return moCheckVerticalScalePitch;}}
		
		/// <summary>
		/// 目盛ピッチ（角度）[個]を取得・設定します。
		/// </summary>
		/// <value>目盛ピッチ（角度）[個]</value>
		[XmlElement(ElementName = "AngleScalePitch")]
		public int VerticalScalePitch
		{
			// Serialized as AngleScalePitch. The Vertical and Horizontal properties map onto Angle
			// and Radius element names throughout this class.
			get{return moCheckVerticalScalePitch.Data;}
			set{moCheckVerticalScalePitch.Data = value;}
		}
		
		/// <summary>目盛ピッチ角度 [個] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckVerticalScalePitch = new CheckInt(2, 1, 100, null);
		#endregion

		#region 目盛ピッチ（半径） 
		/// <summary>
		/// 目盛ピッチ（半径）のチェックデータを取得します。
		/// </summary>
		/// <value>目盛ピッチ（半径）のチェックデータ</value>
		public CheckInt CheckHorizontalScalePitch{get{return moCheckHorizontalScalePitch;}}
		
		/// <summary>
		/// 目盛ピッチ（半径）[個]を取得・設定します。
		/// </summary>
		/// <value>目盛ピッチ（半径）[個]</value>
		[XmlElement(ElementName = "RadiusScalePitch")]
		public int HorizontalScalePitch
		{
			get{return moCheckHorizontalScalePitch.Data;}
			set{moCheckHorizontalScalePitch.Data = value;}
		}
		
		/// <summary>目盛ピッチ半径 [個] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckHorizontalScalePitch = new CheckInt(2, 1, 100, null);
		#endregion
		
		#region 目盛小数点桁数（角度）
		/// <summary>
		/// 目盛小数点桁数（角度）のチェックデータを取得します。
		/// </summary>
		/// <value>目盛小数点桁数（角度）のチェックデータ</value>
		public CheckInt CheckVerticalDecimalPlace{get{return moCheckVerticalDecimalPlace;}}
		
		/// <summary>
		/// 目盛小数点桁数（角度）[個]を取得・設定します。
		/// </summary>
		/// <value>目盛小数点桁数（角度）[個]</value>
		[XmlElement(ElementName = "AngleDecimalPlace")]
		public int VerticalDecimalPlace
		{
			// Both decimal-place checkers use CheckInt(7, 0, 7, null), the same arguments found in
			// the other two grid conditions.
			get{return moCheckVerticalDecimalPlace.Data;}
			set{moCheckVerticalDecimalPlace.Data = value;}
		}
		
		/// <summary>目盛小数点桁数角度 [桁] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckVerticalDecimalPlace = new CheckInt(7, 0, 7, null);
		#endregion

		#region 目盛小数点桁数（半径）
		/// <summary>
		/// 目盛小数点桁数（半径）のチェックデータを取得します。
		/// </summary>
		/// <value>目盛小数点桁数（半径）のチェックデータ</value>
		public CheckInt CheckHorizontalDecimalPlace{get{return moCheckHorizontalDecimalPlace;}}

		/// <summary>
		/// 目盛小数点桁数（半径）[個]を取得・設定します。
		/// </summary>
		/// <value>目盛小数点桁数（半径）[個]</value>
		[XmlElement(ElementName = "RadiusDecimalPlace")]
		public int HorizontalDecimalPlace
		{
			get{return moCheckHorizontalDecimalPlace.Data;}
			set{moCheckHorizontalDecimalPlace.Data = value;}
		}
		
		/// <summary>目盛小数点桁数半径 [桁] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckHorizontalDecimalPlace = new CheckInt(7, 0, 7, null);
		#endregion


		#region コンストラクタ
		/// <summary>
		/// 矩形タイプグリッド画面条件クラスの新しいインスタンスを初期化します。
		/// </summary>
		public RectTypeGridCond()
		{
			// グリッド線スタイルのデフォルト値は、メンバ定義で設定。

			// セパレータスタイルのデフォルト値は、メンバ定義で設定。
		}
		#endregion

		#region 内部チェック
		/// <summary>
		/// データをチェックします。
		/// </summary>
		/// <remarks>
		/// システム条件クラス内にクラスを定義する場合、
		/// 必ず、データをチェックするメソッドを実装すること。
		/// </remarks>
		public void CheckData()
		{
			// ----- グリッド線スタイル -----
			GridLineStyle.CheckData();

			// ----- セパレータスタイル -----
			SeparatorStyle.CheckData();
		}
		#endregion
		#region 条件の複製
		/// <summary>
		/// 指定した条件を自分自身に複製を行います。
		/// </summary>
		/// <param name="obj">複写する条件</param>
		public void Copy(RectTypeGridCond obj)
		{
			// obj must not be null. Reading obj.GridDisplayFlag throws NullReferenceException
			// before anything here changes.
			GridDisplayFlag = obj.GridDisplayFlag;                      // グリッド表示有無
			SeparatorDisplayFlag = obj.SeparatorDisplayFlag;            // セパレータ表示有無
			ScaleDisplayFlag = obj.ScaleDisplayFlag;                    // 目盛表示有無
			// Styles go through ContAnaLineStyle.Copy into this instance's existing objects, so
			// the two conditions do not share style references.
			GridLineStyle.Copy(obj.GridLineStyle);                        // グリッド線スタイル
			SeparatorStyle.Copy(obj.SeparatorStyle);                      // セパレータスタイル
			// Both pitches are doubles on each side, so they copy without conversion and pass
			// through this instance's own checkers.
			VerticalGridPitch = obj.VerticalGridPitch;                     // グリッドピッチ（角度）
			HorizontalGridPitch = obj.HorizontalGridPitch;                 // グリッドピッチ（半径）
			VerticalSectionCount = obj.VerticalSectionCount;               // 区分数（角度）
			HorizontalSectionCount = obj.HorizontalSectionCount;           // 区分数（半径）
			VerticalScalePitch = obj.VerticalScalePitch;                   // 目盛ピッチ（角度）
			HorizontalScalePitch = obj.HorizontalScalePitch;               // 目盛ピッチ（半径）
			VerticalDecimalPlace = obj.VerticalDecimalPlace;               // 目盛小数点桁数（角度）
			// Last of the hand-listed settings. Any property added later needs a line here, or
			// Copy leaves it unchanged.
			HorizontalDecimalPlace = obj.HorizontalDecimalPlace;           // 目盛小数点桁数（半径）
		}
		#endregion
	}
}
