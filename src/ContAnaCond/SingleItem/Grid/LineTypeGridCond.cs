/*
 * Holds the display settings for a straight-line grid: three show/hide flags, two line styles, and
 * eight numeric settings for pitch, section count, scale pitch and decimal places in a vertical
 * and a horizontal direction. Each flag or number lives inside a readonly check object marked
 * NonSerialized. A public property with a fixed XmlElement name reads and writes that object's
 * Data, so XML persistence goes through the property and any range handling sits in the check
 * object rather than in this class. CheckData validates only the two line styles by delegating to
 * each ContAnaLineStyle. Copy pulls all thirteen settings from another instance of this class into
 * this one.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

using DrawingPen = System.Drawing.Pen;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue.Deviation;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.Grid
{
	using Drawing = System.Drawing;

	/// <summary>
	/// 直線タイプグリッド条件のクラスです。
	/// </summary>
	[System.Serializable]
	public class LineTypeGridCond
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
			// The flag has no backing field of its own. CheckGridDisplayFlag hands out the same
			// object, so a value set through either path is what this getter returns.
			get { return moCheckGridDisplayFlag.Data; }
			// No check is made here. The assignment goes straight to the CheckBool, and whatever
			// that object does with the value is what later reads see.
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
			// In this class all three flag checkers are built with CheckBool(false), whereas the
			// rectangular grid passes true to all three.
			get { return moCheckSeparatorDisplayFlag.Data; }
			// Stored under the element name SeparatorDisplayFlag, which the polar and rectangular
			// classes also use, so the flag elements match across the three grid conditions.
			set { moCheckSeparatorDisplayFlag.Data = value; }
		}
		
		/// <summary>セパレータ表示有無チェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckBool moCheckSeparatorDisplayFlag = new CheckBool(false);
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
			// Same pass-through pattern as the other two flags: the value exists only inside
			// moCheckScaleDisplayFlag.
			get { return moCheckScaleDisplayFlag.Data; }
			set { moCheckScaleDisplayFlag.Data = value; }
		}
		
		/// <summary>目盛り表示有無チェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckBool moCheckScaleDisplayFlag = new CheckBool(false);
		#endregion
		
		#region グリッド線スタイル
		/// <summary>
		/// グリッド線スタイルを取得・設定します。
		/// </summary>
		/// <value>グリッド線スタイル</value>
		[XmlElement(ElementName = "GridLineStyle")]
		public ContAnaLineStyle GridLineStyle
		{
			// Returns the live style object, not a copy, so changing its line type, width or
			// colour through this getter changes this condition directly.
			get { return moGridLineStyle; }
			// Replaces the reference outright. A null stored here makes CheckData and Copy throw
			// NullReferenceException when they call members on it.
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
			// The default is a dotted, middle-width, light-blue line set by the field initializer,
			// so it is already in place before the constructor body runs.
			get { return moSeparatorStyle; }
			// Replacing the reference here behaves the same way as for GridLineStyle. Copy does
			// not replace it; it copies into the existing object instead.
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
		public CheckDoubleContAna CheckVerticalGridPitch { get { return moCheckVerticalGridPitch; } }

		/// <summary>
		/// グリッドピッチ（角度）を取得・設定します。
		/// </summary>
		/// <value>グリッドピッチ（角度）</value>
		[XmlElement(ElementName = "AnglePitch")]
		public double VerticalGridPitch
		{
			// Serialized as AnglePitch even though the property is VerticalGridPitch. Renaming the
			// property leaves the XML format unchanged, while changing ElementName stops older
			// files from filling this value.
			get { return moCheckVerticalGridPitch.Data; }
			// The value lands in a CheckDoubleDeviationGreater0ToPlusLimit built with 0.0001,
			// unlike the CheckInt used for the horizontal pitch.
			set { moCheckVerticalGridPitch.Data = value; }
		}

		/// <summary>グリッドピッチ（角度）のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckDoubleContAna moCheckVerticalGridPitch = new CheckDoubleDeviationGreater0ToPlusLimit(0.0001);
		#endregion

		#region グリッドピッチ（半径）
		/// <summary>
		/// グリッドピッチ（半径）のチェックデータを取得します。
		/// </summary>
		/// <value>グリッドピッチ（半径）のチェックデータ</value>
		public CheckInt CheckHorizontalGridPitch { get { return moCheckHorizontalGridPitch; } }

		/// <summary>
		/// グリッドピッチ（半径）[um]を取得・設定します。
		/// </summary>
		/// <value>グリッドピッチ（半径）[um]</value>
		[XmlElement(ElementName = "RadiusPitch")]
		public int HorizontalGridPitch
		{
			// Here the horizontal pitch is an int held by a CheckInt, while the rectangular grid
			// writes a double under the same RadiusPitch element name.
			get { return moCheckHorizontalGridPitch.Data; }
			// Only int values can be assigned, so a double must be cast explicitly, which
			// truncates toward zero: (int)99.9 gives 99.
			set { moCheckHorizontalGridPitch.Data = value; }
		}

		/// <summary>グリッドピッチ半径 [um] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckHorizontalGridPitch = new CheckInt(100, 1, 10000, null);
		#endregion

		#region 区分数（角度）
		/// <summary>
		/// 区分数（角度）のチェックデータを取得します。
		/// </summary>
		/// <value>区分数（角度）のチェックデータ</value>
		public CheckInt CheckVerticalSectionCount { get { return moCheckVerticalSectionCount; } }

		/// <summary>
		/// 区分数（角度）[個]を取得・設定します。
		/// </summary>
		/// <value>区分数（角度）[個]</value>
		[XmlElement(ElementName = "AngleSectionCount")]
		public int VerticalSectionCount
		{
			// Section counts here are built with CheckInt(1, 1, 100, null), where the polar and
			// rectangular classes pass 2 as the first argument.
			get { return moCheckVerticalSectionCount.Data; }
			// Serialized as AngleSectionCount, the same element name the polar class uses for its
			// angle section count.
			set { moCheckVerticalSectionCount.Data = value; }
		}

		/// <summary>区分数角度 [個] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckVerticalSectionCount = new CheckInt(1, 1, 100, null);
		#endregion
		
		#region 区分数（半径）
		/// <summary>
		/// 区分数（半径）のチェックデータを取得します。
		/// </summary>
		/// <value>区分数（半径）のチェックデータ</value>
		public CheckInt CheckHorizontalSectionCount { get { return moCheckHorizontalSectionCount; } }

		/// <summary>
		/// 区分数（半径）[個]を取得・設定します。
		/// </summary>
		/// <value>区分数（半径）[個]</value>
		[XmlElement(ElementName = "RadiusSectionCount")]
		public int HorizontalSectionCount
		{
			get { return moCheckHorizontalSectionCount.Data; }
			set { moCheckHorizontalSectionCount.Data = value; }
		}

		/// <summary>区分数半径 [個] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckHorizontalSectionCount = new CheckInt(1, 1, 100, null);
		#endregion
		
		#region 目盛ピッチ（角度） 
		/// <summary>
		/// 目盛ピッチ（角度）のチェックデータを取得します。
		/// </summary>
		/// <value>目盛ピッチ（角度）のチェックデータ</value>
		public CheckInt CheckVerticalScalePitch { get { return moCheckVerticalScalePitch; } }

		/// <summary>
		/// 目盛ピッチ（角度）[個]を取得・設定します。
		/// </summary>
		/// <value>目盛ピッチ（角度）[個]</value>
		[XmlElement(ElementName = "AngleScalePitch")]
		public int VerticalScalePitch
		{
			// Scale pitches use the same CheckInt(1, 1, 100, null) arguments as the section counts
			// in this class.
			get { return moCheckVerticalScalePitch.Data; }
			set { moCheckVerticalScalePitch.Data = value; }
		}

		/// <summary>目盛ピッチ角度 [個] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckVerticalScalePitch = new CheckInt(1, 1, 100, null);
		#endregion

		#region 目盛ピッチ（半径） 
		/// <summary>
		/// 目盛ピッチ（半径）のチェックデータを取得します。
		/// </summary>
		/// <value>目盛ピッチ（半径）のチェックデータ</value>
		public CheckInt CheckHorizontalScalePitch { get { return moCheckHorizontalScalePitch; } }

		/// <summary>
		/// 目盛ピッチ（半径）[個]を取得・設定します。
		/// </summary>
		/// <value>目盛ピッチ（半径）[個]</value>
		[XmlElement(ElementName = "RadiusScalePitch")]
		public int HorizontalScalePitch
		{
			// Stored as RadiusScalePitch. In this class the Vertical and Horizontal property names
			// map onto Angle and Radius element names throughout.
			get { return moCheckHorizontalScalePitch.Data; }
			set { moCheckHorizontalScalePitch.Data = value; }
		}

		/// <summary>目盛ピッチ半径 [個] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckHorizontalScalePitch = new CheckInt(1, 1, 100, null);
		#endregion

		#region 目盛小数点桁数（角度）
		/// <summary>
		/// 目盛小数点桁数（角度）のチェックデータを取得します。
		/// </summary>
		/// <value>目盛小数点桁数（角度）のチェックデータ</value>
		public CheckInt CheckVerticalDecimalPlace { get { return moCheckVerticalDecimalPlace; } }

		/// <summary>
		/// 目盛小数点桁数（角度）[個]を取得・設定します。
		/// </summary>
		/// <value>目盛小数点桁数（角度）[個]</value>
		[XmlElement(ElementName = "AngleDecimalPlace")]
		public int VerticalDecimalPlace
		{
			// Both decimal-place checkers use CheckInt(7, 0, 7, null), the same arguments found in
			// all three grid condition classes.
			get { return moCheckVerticalDecimalPlace.Data; }
			set { moCheckVerticalDecimalPlace.Data = value; }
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
		public CheckInt CheckHorizontalDecimalPlace { get { return moCheckHorizontalDecimalPlace; } }

		/// <summary>
		/// 目盛小数点桁数（半径）[個]を取得・設定します。
		/// </summary>
		/// <value>目盛小数点桁数（半径）[個]</value>
		[XmlElement(ElementName = "RadiusDecimalPlace")]
		public int HorizontalDecimalPlace
		{
			get { return moCheckHorizontalDecimalPlace.Data; }
			set { moCheckHorizontalDecimalPlace.Data = value; }
		}

		/// <summary>目盛小数点桁数半径 [桁] のチェックデータ</summary>
		[System.NonSerialized]
		private readonly CheckInt moCheckHorizontalDecimalPlace = new CheckInt(7, 0, 7, null);
		#endregion


		#region コンストラクタ
		/// <summary>
		/// 直線タイプグリッド画面条件クラスの新しいインスタンスを初期化します。
		/// </summary>
		public LineTypeGridCond()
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
		public void Copy(LineTypeGridCond obj)
		{
			// obj must not be null. Reading obj.GridDisplayFlag throws NullReferenceException
			// before anything in this instance changes.
			GridDisplayFlag = obj.GridDisplayFlag;                      // グリッド表示有無
			SeparatorDisplayFlag = obj.SeparatorDisplayFlag;            // セパレータ表示有無
			ScaleDisplayFlag = obj.ScaleDisplayFlag;                    // 目盛表示有無
			// Styles go through ContAnaLineStyle.Copy into this instance's existing objects
			// instead of taking obj's references, so the two conditions keep separate style
			// objects.
			GridLineStyle.Copy(obj.GridLineStyle);                        // グリッド線スタイル
			SeparatorStyle.Copy(obj.SeparatorStyle);                      // セパレータスタイル
			// Numeric settings are copied through the public setters, so each value reaches this
			// instance's own check object just as a direct assignment would.
			VerticalGridPitch = obj.VerticalGridPitch;                     // グリッドピッチ（角度）
			HorizontalGridPitch = obj.HorizontalGridPitch;                 // グリッドピッチ（半径）
			VerticalSectionCount = obj.VerticalSectionCount;               // 区分数（角度）
			HorizontalSectionCount = obj.HorizontalSectionCount;           // 区分数（半径）
			VerticalScalePitch = obj.VerticalScalePitch;                   // 目盛ピッチ（角度）
			HorizontalScalePitch = obj.HorizontalScalePitch;               // 目盛ピッチ（半径）
			VerticalDecimalPlace = obj.VerticalDecimalPlace;               // 目盛小数点桁数（角度）
			// Copy lists each setting by hand. A property added to the class keeps this instance's
			// current value during Copy unless a matching line is added here.
			HorizontalDecimalPlace = obj.HorizontalDecimalPlace;           // 目盛小数点桁数（半径）
		}
		#endregion
	}
}
