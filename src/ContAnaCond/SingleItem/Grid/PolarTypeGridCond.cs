/*
 * Holds the display settings for a polar grid: three show/hide flags, two line styles, an angle
 * pitch, a radius pitch, and integer section counts, scale pitches and decimal places for the
 * angle and radius directions. As in the other grid conditions, each flag or number lives in a
 * readonly NonSerialized check object reached through an XmlElement-named property. CheckData
 * validates only the two line styles. The parameterless constructor is private, so callers go
 * through the public constructor and must state whether IsEmissionGrid is set. That choice is
 * fixed in a readonly field and decides the initial grid flag and both line types. Copy transfers
 * every setting except that choice.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

using DrawingPen = System.Drawing.Pen;
using System.Xml.Serialization;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Deviation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Angle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Dimension;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid
{
	using Drawing = System.Drawing;

	/// <summary>
	/// The attribute applies to PolarTypeGridCond even though the summary comment sits between the
	/// two.
	/// </summary>
	[System.Serializable]

	/// <summary>
	/// 極タイプグリッド条件のクラスです。
	/// </summary>
	public class PolarTypeGridCond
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
			// For this flag the constructor has the last word: the value held by CheckBool(false)
			// is replaced by the assignment of !tIsEmissionGrid.
			get { return moCheckGridDisplayFlag.Data; }
			// Writes straight into the CheckBool, the same object that CheckGridDisplayFlag
			// returns.
			set { moCheckGridDisplayFlag.Data = value; }
		}
		
		/// <summary>グリッド表示有無チェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckBool moCheckGridDisplayFlag = new CheckBool(false);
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
			// Separator and scale checkers are built with CheckBool(true), and the public
			// constructor leaves both untouched whichever argument it receives.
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
			// Returns the live style. The public constructor edits this same object in place
			// rather than assigning a new one.
			get { return moGridLineStyle; }
			// Storing null here makes CheckData and Copy throw NullReferenceException when they
			// reach this style.
			set { moGridLineStyle = value; }
		}

		/// <summary>グリッド線スタイル</summary>
		private ContAnaLineStyle moGridLineStyle = new ContAnaLineStyle(Drawing.Drawing2D.DashStyle.Solid, PenWidth.Middle, System.Drawing.Color.DarkGray);
		#endregion
		
		#region セパレータスタイル
		/// <summary>
		/// セパレータスタイルを取得・設定します。
		/// </summary>
		/// <value>セパレータスタイル</value>
		[XmlElement(ElementName = "SeparatorStyle")]
		public ContAnaLineStyle SeparatorStyle
		{
			// The initializers give a solid grid line and a dashed separator. These survive only
			// when the constructor receives true, because the false branch rewrites both line
			// types.
			get { return moSeparatorStyle; }
			// Replacing the reference discards the object the constructor adjusted, and the new
			// object's values are used as given.
			set { moSeparatorStyle = value; }
		}
		
		/// <summary>セパレータスタイル</summary>
		private ContAnaLineStyle moSeparatorStyle = new ContAnaLineStyle(Drawing.Drawing2D.DashStyle.Dash, PenWidth.Middle, Drawing.Color.LightBlue);
		#endregion

		#region グリッドピッチ角度
		/// <summary>
		/// グリッドピッチ角度のチェックデータを取得します。
		/// </summary>
		/// <value>グリッドピッチ角度のチェックデータ</value>
		public CheckDoubleContAna CheckAnglePitch{get{return moCheckAnglePitch;}}
		
		/// <summary>
		/// グリッドピッチ角度 [rad] を取得・設定します。
		/// </summary>
		/// <value>グリッドピッチ角度 [rad]</value>
		[XmlElement(ElementName = "AnglePitch")]
		public double AnglePitch
		{
			// Held by a CheckDoubleAngle0ToPlus180. Its default comes from
			// UnitChangeFunction.DegreeToRadian(10), evaluated when the field initializer runs for
			// each new instance.
			get{return moCheckAnglePitch.Data;}
			// Serialized as AnglePitch, the same element name the line and rectangular grid
			// classes use for VerticalGridPitch.
			set{moCheckAnglePitch.Data = value;}
		}
		
		/// <summary>グリッドピッチ角度 [rad] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckDoubleContAna moCheckAnglePitch = new CheckDoubleAngle0ToPlus180(UnitChangeFunction.DegreeToRadian(10));
		#endregion

		#region グリッドピッチ半径
		/// <summary>
		/// グリッドピッチ半径のチェックデータを取得します。
		/// </summary>
		/// <value>グリッドピッチ半径のチェックデータ</value>
		public CheckDoubleContAna CheckRadiusPitch{get{return moCheckRadiusPitch;}}
		
		/// <summary>
		/// グリッドピッチ半径 [um] を取得・設定します。
		/// </summary>
		/// <value>グリッドピッチ半径 [um]</value>
		[XmlElement(ElementName = "RadiusPitch")]
		public double RadiusPitch
		{
			// The radius pitch is a double here, held by a CheckDoubleDimensionGreater0ToPlusLimit
			// built with 10000, whereas the line grid stores RadiusPitch as an int.
			get{return moCheckRadiusPitch.Data;}
			set{moCheckRadiusPitch.Data = value;}
		}

		/// <summary>グリッドピッチ半径 [um] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckDoubleContAna moCheckRadiusPitch = new CheckDoubleDimensionGreater0ToPlusLimit(10000);
		#endregion

		#region 区分数（角度）
		/// <summary>
		/// 区分数（角度）のチェックデータを取得します。
		/// </summary>
		/// <value>区分数（角度）のチェックデータ</value>
		public CheckInt CheckAngleSectionCount{get{return moCheckAngleSectionCount;}}
		
		/// <summary>
		/// 区分数（角度） [個] を取得・設定します。
		/// </summary>
		/// <value>区分数（角度） [個]</value>
		[XmlElement(ElementName = "AngleSectionCount")]
		public int AngleSectionCount
		{
			// Section counts and scale pitches are built with CheckInt(2, 1, 100, null), where the
			// line grid passes 1 as the first argument.
			get{return moCheckAngleSectionCount.Data;}
			set{moCheckAngleSectionCount.Data = value;}
		}
		
		/// <summary>区分数角度 [個] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckAngleSectionCount = new CheckInt(2, 1, 100, null);
		#endregion
		
		#region 区分数（半径）
		/// <summary>
		/// 区分数（半径）のチェックデータを取得します。
		/// </summary>
		/// <value>区分数（半径）のチェックデータ</value>
		public CheckInt CheckRadiusSectionCount{get{return moCheckRadiusSectionCount;}}

		/// <summary>
		/// 区分数（半径） [個] を取得・設定します。
		/// </summary>
		/// <value>区分数（半径） [個]</value>
		[XmlElement(ElementName = "RadiusSectionCount")]
		public int RadiusSectionCount
		{
			// Set independently of AngleSectionCount. Nothing in this class ties the two counts
			// together.
			get{return moCheckRadiusSectionCount.Data;}
			set{moCheckRadiusSectionCount.Data = value;}
		}
		
		/// <summary>区分数半径 [個] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckRadiusSectionCount = new CheckInt(2, 1, 100, null);
		#endregion
		
		#region 目盛ピッチ（角度）
		/// <summary>
		/// 目盛ピッチ（角度）のチェックデータを取得します。
		/// </summary>
		/// <value>目盛ピッチ（角度）のチェックデータ</value>
		public CheckInt CheckAngleScalePitch{get{return moCheckAngleScalePitch;}}

		/// <summary>
		/// 目盛ピッチ（角度） [個] を取得・設定します。
		/// </summary>
		/// <value>目盛ピッチ（角度） [個]</value>
		[XmlElement(ElementName = "AngleScalePitch")]
		public int AngleScalePitch
		{
			get{return moCheckAngleScalePitch.Data;}
			set{moCheckAngleScalePitch.Data = value;}
		}

		/// <summary>目盛ピッチ角度 [個] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckAngleScalePitch = new CheckInt(2, 1, 100, null);
		#endregion

		#region 目盛ピッチ（半径） 
		/// <summary>
		/// 目盛ピッチ（半径）のチェックデータを取得します。
		/// </summary>
		/// <value>目盛ピッチ（半径）のチェックデータ</value>
		public CheckInt CheckRadiusScalePitch { get { return moCheckRadiusScalePitch; } }

		/// <summary>
		/// 目盛ピッチ（半径）[個]を取得・設定します。
		/// </summary>
		/// <value>目盛ピッチ（半径）[個]</value>
		[XmlElement(ElementName = "RadiusScalePitch")]
		public int RadiusScalePitch
		{
			// Both scale-pitch checkers use the same CheckInt arguments as the section-count
			// checkers.
			get { return moCheckRadiusScalePitch.Data; }
			set { moCheckRadiusScalePitch.Data = value; }
		}

		/// <summary>目盛ピッチ半径 [個] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckRadiusScalePitch = new CheckInt(2, 1, 100, null);
		#endregion

		#region 目盛小数点桁数（角度）
		/// <summary>
		/// 目盛小数点桁数（角度）のチェックデータを取得します。
		/// </summary>
		/// <value>目盛小数点桁数（角度）のチェックデータ</value>
		public CheckInt CheckAngleDecimalPlace{get{return moCheckAngleDecimalPlace;}}
		
		/// <summary>
		/// 目盛小数点桁数（角度） [桁] を取得・設定します。
		/// </summary>
		/// <value>目盛小数点桁数（角度） [桁]</value>
		[XmlElement(ElementName = "AngleDecimalPlace")]
		public int AngleDecimalPlace
		{
			// Decimal places for both directions use CheckInt(7, 0, 7, null), identical across the
			// three grid condition classes.
			get{return moCheckAngleDecimalPlace.Data;}
			set{moCheckAngleDecimalPlace.Data = value;}
		}
		
		/// <summary>目盛小数点桁数角度 [桁] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckAngleDecimalPlace = new CheckInt(7, 0, 7, null);
		#endregion

		#region 目盛小数点桁数（半径）
		/// <summary>
		/// 目盛小数点桁数（半径）のチェックデータを取得します。
		/// </summary>
		/// <value>目盛小数点桁数（半径）のチェックデータ</value>
		public CheckInt CheckRadiusDecimalPlace { get { return moCheckRadiusDecimalPlace; } }

		/// <summary>
		/// 目盛小数点桁数（半径）[個]を取得・設定します。
		/// </summary>
		/// <value>目盛小数点桁数（半径）[個]</value>
		[XmlElement(ElementName = "RadiusDecimalPlace")]
		public int RadiusDecimalPlace
		{
			get { return moCheckRadiusDecimalPlace.Data; }
			set { moCheckRadiusDecimalPlace.Data = value; }
		}

		/// <summary>目盛小数点桁数半径 [桁] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckRadiusDecimalPlace = new CheckInt(7, 0, 7, null);
		#endregion

		#region デフォルトコンストラクタ禁止
		/// <summary>
		/// 極タイプグリッド画面条件クラスのデフォルトコンストラクタを生成します。
		/// </summary>
		private PolarTypeGridCond(){}
		#endregion

		#region 放射線図用グリッド
		/// <summary>放射線図用グリッドの識別子</summary>
		private readonly bool mtIsEmissionGrid;
		/// <summary>
		/// 放射線図用グリッドであることを示す値を取得します。
		/// </summary>
		public bool IsEmissionGrid { get { return mtIsEmissionGrid; } }
		#endregion

		#region 放射線図用の初期化付きコンストラクタ
		/// <summary>
		/// Field initializers have already run when this body starts, so the branch below edits
		/// style objects that already exist. For example, new PolarTypeGridCond(true) gets
		/// GridDisplayFlag false, a solid grid line and a dashed separator. new
		/// PolarTypeGridCond(false) gets GridDisplayFlag true, a dashed grid line and a dotted
		/// separator.
		/// </summary>
		public PolarTypeGridCond(bool tIsEmissionGrid)
		{
			// This is the only place the readonly field can be set. Copy never changes it, so an
			// instance keeps the kind it was built with.
			mtIsEmissionGrid = tIsEmissionGrid;
			// Visibility is the inverse of the argument: true gives a hidden grid flag and false a
			// shown one.
			GridDisplayFlag = !tIsEmissionGrid;
			// Only the false path restyles the lines. With true, the initializer styles stay as
			// they are.
			if (!tIsEmissionGrid)
			{
				// ----- グリッド線スタイル -----
				GridLineStyle.LineType  = Drawing.Drawing2D.DashStyle.Dash;       // 線の種類
				// Width and colour repeat the initializer's PenWidth.Middle and DarkGray, so for
				// the grid line only the line type actually changes.
				GridLineStyle.LineWidth = PenWidth.Middle;            // 線の太さ
				GridLineStyle.LineColor = System.Drawing.Color.DarkGray;            // 色
				
				// ----- セパレータスタイル -----
				SeparatorStyle.LineType  = Drawing.Drawing2D.DashStyle.Dot;       // 線の種類
				// Likewise the separator's width and colour match its initializer, so the only
				// change is Dash becoming Dot.
				SeparatorStyle.LineWidth = PenWidth.Middle;            // 線の太さ
				SeparatorStyle.LineColor = System.Drawing.Color.LightBlue;          // 色
			}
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
		public void Copy(PolarTypeGridCond obj)
		{
			// obj must not be null, because reading obj.GridDisplayFlag throws before this
			// instance is touched. The flag is copied while IsEmissionGrid is not, so the copied
			// value need not match what this instance's constructor set.
			GridDisplayFlag = obj.GridDisplayFlag;                      // グリッド表示有無
			SeparatorDisplayFlag = obj.SeparatorDisplayFlag;            // セパレータ表示有無
			ScaleDisplayFlag = obj.ScaleDisplayFlag;                    // 目盛表示有無
			// Styles are copied into this instance's own objects through ContAnaLineStyle.Copy
			// rather than by taking obj's references.
			GridLineStyle.Copy(obj.GridLineStyle);                        // グリッド線スタイル
			SeparatorStyle.Copy(obj.SeparatorStyle);                      // セパレータスタイル
			// The pitch is copied as a raw double through the setter, so this instance's angle
			// checker receives it like any direct assignment.
			AnglePitch = obj.AnglePitch;                       // グリッドピッチ角度
			RadiusPitch = obj.RadiusPitch;                     // グリッドピッチ半径
			AngleSectionCount = obj.AngleSectionCount;                     // 区分数（角度）
			RadiusSectionCount = obj.RadiusSectionCount;                   // 区分数（半径）
			AngleScalePitch = obj.AngleScalePitch;                         // 目盛ピッチ（角度）
			RadiusScalePitch = obj.RadiusScalePitch;                       // 目盛ピッチ（半径）
			AngleDecimalPlace = obj.AngleDecimalPlace;                     // 目盛小数点桁数（角度）
			// Last of the listed settings. A new property needs its own line here, or Copy leaves
			// it at this instance's current value.
			RadiusDecimalPlace = obj.RadiusDecimalPlace;                   // 目盛小数点桁数（半径）
		}
		#endregion
	}
}
