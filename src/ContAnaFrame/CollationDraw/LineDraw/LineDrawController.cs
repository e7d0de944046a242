/*
 * Draws the line collation screen and handles its input. Grid, frame and overview drawing, the
 * calc-point markers and the "has data" check all read
 * FrameContAna.ContAnaManager.FormDataManager.LineDrawControl, and each stops early when its
 * ResultData is null. The frame layer draws, in order, the deviation segments, the measured
 * iteration curves, the design curve and the two band curves, each with a style from
 * FormDisplayCollationCond. The cursor display mode is a static field, so every instance reads and
 * writes the same value. The toolbars come from the manual or automatic frame controller
 * singleton, depending on FrameContAna.Manual.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LineGrid;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.FormCollation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.SubstantialDraw;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.LineDraw {
	/// <summary>
	/// Rendering/interaction controller for line collation draw mode.
	/// Draws the line grid, the deviation lines, the measured curves, the design
	/// curve and the tolerance bands, and the overview. Owns the cursor text and
	/// smart-toolbar decisions for the line-draw screen.
	/// </summary>
	[Serializable()]
	public class LineDrawController : CollationDrawController {
		#region Fields (stored)

		/// <summary>
		/// カーソル位置情報表示モード
		/// </summary>
		[NonSerialized()]
		private static E_CursorPositionType meCursorPositionType = E_CursorPositionType.Data_mm;

		/// <summary>
		/// グリッド条件
		/// </summary>
		private LineGridCond moLineGridCond = new LineGridCond();

		#endregion

		#region Fields (transient)

		/// <summary>
		/// グリッド描画アイテム
		/// </summary>
		[NonSerialized()]
		private LineGridDrawItem moGrid = new LineGridDrawItem();

		#endregion

		#region Properties

		/// <summary>
		/// グリッド条件
		/// </summary>
		[XmlElement(ElementName = "LineGridCond")]
		public LineGridCond LineGridCond {
			get { return moLineGridCond; }
			// Assigning replaces the whole condition object, including the defaults the
			// constructor set; Copy instead copies values into the existing instance.
			set { moLineGridCond = value; }
		}

		/// <summary>
		/// 共通ツールバーを返す。手動／自動で取得元 FrameContAna が異なるため分岐。
		/// </summary>
		private Tims.ContAna.ContAnaFrame.CollationDraw.SubstantialDraw.CollationToolBar CollationToolBar {
			get {
				// The same toolbar instance is owned by a different singleton for manual and
				// automatic frames, so this check decides which one is shown.
				if (FrameContAna.Manual) {
					return FrameContAnaManualController.GetInstance.CollationToolBar;
				} else {
					return FrameContAnaController.GetInstance.CollationToolBar;
				}
			}
		}

		/// <summary>
		/// 専用ツールバーを返す（CollationToolBar と同様に手動／自動で取得元が異なる）。
		/// </summary>
		private LineCollationToolBar LineCollationToolBar {
			get {
				if (FrameContAna.Manual) {
					return FrameContAnaManualController.GetInstance.LineCollationToolBar;
				} else {
					return FrameContAnaController.GetInstance.LineCollationToolBar;
				}
			}
		}
		#endregion

		#region Properties (override) / Methods (override)

		/// <inheritdoc />
		[XmlIgnore()]
		public override CollationDisplayCond CollationDisplayCond {
			// 描画データオブジェクトに保持されているを条件設定オブジェクトを返す
			get { return FrameContAna.ContAnaManager.FormDataManager.LineDrawControl.DisplayCond; }
		}

		/// <inheritdoc />
		public override void UpdateDrawData() {
			// 描画データを初期化する
			FrameContAna.ContAnaManager.FormDataManager.LineDrawControl.InitDrawData();
		}

		/// <summary>
		/// 水平軸の単位
		/// </summary>
		internal override string HUnit {
			get {
				// 表示ピッチ決定区分の値による
				var eMode = FrameContAna.ContAnaManager.FormDisplayCollationCond.DrawLinePitch;

				// The result is the pitch label, a colon, the pitch text in mm, then "]  [" and
				// the point label, so one string carries both the pitch and the point unit.
				var lcoMessage = new System.Text.StringBuilder();
				lcoMessage.Append(ResManager.GetString("Res_DesignDispPitch")); // 表示ピッチ:
				lcoMessage.Append(":");
				lcoMessage.Append(CollationDrawLinePitchAttribute.StringMM(eMode));
				lcoMessage.Append("]  [");
				lcoMessage.Append(ResManager.GetString("Res_Point"));
				return lcoMessage.ToString();
			}
		}

		/// <summary>
		/// 垂直軸の単位
		/// </summary>
		internal override string VUnit {
			get {
				// The vertical axis follows the current length unit setting, not a fixed unit.
				return UnitManager.UnitChange(UnitManager.E_ValueType.Length).UnitString;
			}
		}

		/// <summary>
		/// グリッド情報の初期設定を行う
		/// </summary>
		public LineDrawController() : base() {
			//グリッド情報
			//横軸方向の線色
			LineGridCond.LineTypeGridCond.GridDisplayFlag = true;
			// These defaults are applied to the LineGridCond created by the field initializer; a
			// later setter call or Copy can overwrite them.
			LineGridCond.LineTypeGridCond.GridLineStyle.LineColor = Color.Gray;
			LineGridCond.LineTypeGridCond.GridLineStyle.LineType = DashStyle.Dash;
			LineGridCond.LineTypeGridCond.HorizontalSectionCount = 2;
			LineGridCond.LineTypeGridCond.VerticalSectionCount = 2;
			//縦軸方向の線色
			LineGridCond.LineTypeGridCond.SeparatorStyle.LineColor = Color.LightBlue;
			LineGridCond.LineTypeGridCond.SeparatorStyle.LineType = DashStyle.Dot;
			LineGridCond.LineTypeGridCond.SeparatorDisplayFlag = true;
			//横軸方向
			LineGridCond.LineTypeGridCond.HorizontalGridPitch = 100;
			//縦軸方向
			LineGridCond.LineTypeGridCond.VerticalGridPitch = 10000;
			LineGridCond.LineTypeGridCond.ScaleDisplayFlag = true;
		}

		/// <summary>
		/// グリッドレイヤを描画
		/// </summary>
		/// <param name="oGraphics"></param>
		public override void DrawLayerGrid(Graphics oGraphics) {
			// The base grid is drawn first, then UpdateCond refreshes the grid item from the
			// current LineGridCond, so that Draw and both scale calls use up-to-date settings.
			base.DrawLayerGrid(oGraphics);
			// グリッドを描画
			moGrid.UpdateCond(LineGridCond, this);
			moGrid.Draw(DrawManager.GridLayer, this);
			moGrid.DrawHScale(this);
			moGrid.DrawVScale(this);
		}

		/// <summary>
		/// フレームレイヤを描画
		/// </summary>
		/// <param name="oGraphics"></param>
		public override void DrawLayerFrame(Graphics oGraphics) {
			base.DrawLayerFrame(oGraphics);
			// When form data display is off, or no result exists, only the base frame is drawn.
			if (!FrameContAna.ContAnaManager.FormDataDisplayCondition) {
				return;
			}
			// 印
			var lcoData = FrameContAna.ContAnaManager.FormDataManager.LineDrawControl;
			if (lcoData.ResultData == null) {
				return;
			}
			var lcoCond = FrameContAna.ContAnaManager.FormDisplayCollationCond;
			var lcoCurbStyle = lcoCond.StyleCond(E_CollationLine.DiffCurb).ContAnaLineStyle;
			var lcoDesignStyle = lcoCond.StyleCond(E_CollationLine.DiffDesign).ContAnaLineStyle;
			var lcoMaxBandStyle = lcoCond.StyleCond(E_CollationLine.DiffMaxBand).ContAnaLineStyle;
			var lcoMinBandStyle = lcoCond.StyleCond(E_CollationLine.DiffMinBand).ContAnaLineStyle;
			var lcoDiffStyle = lcoCond.StyleCond(E_CollationLine.DiffLine).ContAnaLineStyle;

			// DiffLines returns a flat array of endpoints taken in pairs: elements 0 and 1 form
			// one segment, 2 and 3 the next, so the array must hold an even count for liCount + 1
			// to stay in range.
			var lcoLevelLines = lcoData.DiffLines();
			for (var liCount = 0; liCount < lcoLevelLines.Length; liCount += 2) {
				// The pen width is converted to pixels against this Graphics for every line, so
				// the same style setting adapts to the output device.
				DrawManager.FrameLayer.DrawLine(lcoLevelLines[liCount], lcoLevelLines[liCount + 1],
					lcoDiffStyle.LineColor, (float)CheckEnumLineWidth.PenWidthPixel(lcoDiffStyle.CheckLineWidth.Data, oGraphics),
					lcoDiffStyle.LineType, ArrowCup.None);
			}
			ExecuteGC();
			// A null entry in the iteration point sets is skipped, so a missing measurement leaves
			// a gap instead of stopping the frame drawing.
			foreach (var lcoPoints in lcoData.IteractionDrawPoints) {
				if (lcoPoints != null) {
					DrawManager.FrameLayer.DrawCurve(lcoPoints, lcoCurbStyle.LineColor,
						(float)CheckEnumLineWidth.PenWidthPixel(lcoCurbStyle.CheckLineWidth.Data, oGraphics),
						lcoCurbStyle.LineType);
				}
			}
			// The design curve and the max and min bands are drawn unconditionally once ResultData
			// exists, each with its own style from the collation condition.
			DrawManager.FrameLayer.DrawCurve(lcoData.DesignData, lcoDesignStyle.LineColor,
				(float)CheckEnumLineWidth.PenWidthPixel(lcoDesignStyle.CheckLineWidth.Data, oGraphics),
				lcoDesignStyle.LineType);
			DrawManager.FrameLayer.DrawCurve(lcoData.MaxBand, lcoMaxBandStyle.LineColor,
				(float)CheckEnumLineWidth.PenWidthPixel(lcoMaxBandStyle.CheckLineWidth.Data, oGraphics),
				lcoMaxBandStyle.LineType);
			DrawManager.FrameLayer.DrawCurve(lcoData.MinBand, lcoMinBandStyle.LineColor,
				(float)CheckEnumLineWidth.PenWidthPixel(lcoMinBandStyle.CheckLineWidth.Data, oGraphics),
				lcoMinBandStyle.LineType);
		}

		/// <summary>
		/// 全体表示レイヤの更新
		/// </summary>
		protected override void UpdateOverViewData() {
			if (IsOverViewEnabled) {
				// The overview is cleared before the checks, so an old drawing does not stay on
				// screen when display is switched off or the result is gone.
				OverviewDrawManager.FormLayer.Clear();
				if (!FrameContAna.ContAnaManager.FormDataDisplayCondition) {
					return;
				}
				var lcoLineDrawControl = FrameContAna.ContAnaManager.FormDataManager.LineDrawControl;
				if (lcoLineDrawControl.ResultData == null) {
					return;
				}
				var loDataBounds = lcoLineDrawControl.DataBounds;
				// With empty bounds the data area is not set and no curve is drawn, leaving the
				// overview blank.
				if (!loDataBounds.IsEmpty) {
					OverviewDrawManager.SetDataArea(loDataBounds, E_ContAnaCoordinateMode.Collation, E_CollationMode.LineDraw);
					// The overview shows only the design curve, in fixed black at width 2,
					// regardless of the configured styles.
					OverviewDrawManager.FormLayer.DrawCurve(lcoLineDrawControl.DesignData, Color.Black, 2f, DashStyle.Solid);
				}
			}
		}

		/// <summary>
		/// 差分線の拡大率
		/// </summary>
		protected override double DiffZoom {
			get {
				return FrameContAna.ContAnaManager.FormDataManager.LineDrawControl.DisplayCond.DiffZoom;
			}
		}

		/// <inheritdoc />
		public override void CheckData() {
			// The parent conditions are checked first, then the grid condition owned by this
			// controller.
			base.CheckData();           //親
			LineGridCond.CheckData();
		}

		/// <inheritdoc />
		public override void Copy(DisplayController obj) {
			base.Copy(obj);     //親

			// The cast throws InvalidCastException if obj is another DisplayController type; the
			// grid values are copied into this instance's existing LineGridCond.
			var loSource = (LineDrawController)obj;
			LineGridCond.Copy(loSource.LineGridCond);
		}
		/// <inheritdoc />
		public override List<int> FormDisplayList() {
			return FrameContAna.ContAnaManager.FormDataManager.DisplayCollationList();
		}

		/// <summary>
		/// このモードで使う工程一覧
		/// </summary>
		/// <returns></returns>
		public override ContAnaProcessPageList ProcessPageList() {
			var loCond = CollationProcessListCond.GetInstance;
			return loCond.CollationProcessList;
		}

		/// <inheritdoc />
		public override bool IsProportionalModeSupported {
			// 拡大・縮小は等倍のみ
			get { return false; }
		}

		/// <summary>
		/// Draws the calc points at one index in a layer, together with a connecting
		/// line from the design point to the iteration point.
		/// </summary>
		public override void DrawCollationCalcPoint(E_TargetLayer eLayer, int iIndex, E_DotType eType, Color oColor) {
			IDrawControl loLayer;
			loLayer = LayerFromEnum(eLayer);

			// An index with no iteration point draws nothing; otherwise a line joins the design
			// point at the same index to the iteration point, and both get a dot. DesignData must
			// hold index iIndex.
			if (FrameContAna.ContAnaManager.FormDataManager.LineDrawControl.ResultData != null) {
				var loIterationPoint = FrameContAna.ContAnaManager.FormDataManager.LineDrawControl.IteractionPoint(iIndex);
				if (loIterationPoint != null) {
					loLayer.DrawLine(FrameContAna.ContAnaManager.FormDataManager.LineDrawControl.DesignData[iIndex], loIterationPoint, oColor,
					1.0f, DashStyle.Solid, ArrowCup.None);
					loLayer.DrawDot(loIterationPoint, oColor, eType);
					loLayer.DrawDot(FrameContAna.ContAnaManager.FormDataManager.LineDrawControl.DesignData[iIndex], oColor, eType);
				}
			}

		}

		/// <summary>
		/// Draws a calc-point marker into the named drawing layer.
		/// </summary>
		public override void DrawCollationPoint(E_TargetLayer eLayer, int iIndex, Color oColor, float fSize) {
			IDrawControl loLayer;
			loLayer = LayerFromEnum(eLayer);

			// The marker size is scaled for the display DPI before it is drawn.
			fSize = (float)GetWithDpiValue(fSize);

			if (FrameContAna.ContAnaManager.FormDataManager.LineDrawControl.ResultData != null) {
				var loIterationPoint = FrameContAna.ContAnaManager.FormDataManager.LineDrawControl.IteractionPoint(iIndex);
				if (loIterationPoint != null) {
					loLayer.DrawPoint(loIterationPoint, oColor, fSize);
				}
			}

		}

		/// <summary>
		/// Draws a calc-point text label in a drawing layer.
		/// </summary>
		public override void DrawCollationPointLabel(E_TargetLayer eLayer, string sLabel, int iIndex, Color oColor, Font oFont) {
			IDrawControl loLayer;
			loLayer = LayerFromEnum(eLayer);

			// A new font with the same family, size and style, in points, is created for the label
			// and disposed by the using block after drawing.
			using (Font loDrawFont = new Font(oFont.FontFamily, oFont.Size, oFont.Style, GraphicsUnit.Point)) {
				if (FrameContAna.ContAnaManager.FormDataManager.LineDrawControl.ResultData != null) {
					var loIterationPoint = FrameContAna.ContAnaManager.FormDataManager.LineDrawControl.IteractionPoint(iIndex);
					if (loIterationPoint != null) {
						loLayer.DrawText(loIterationPoint, E_BasePointLocation.MidLeft
					   , 0.0, sLabel, oColor, loDrawFont, false);
					}
				}
			}

		}

		/// <summary>
		/// Draw annotation at a fixed offset from the indexed calc-point in the named layer.
		/// </summary>
		public override SelectDimensionLineTextLine DrawCollationFixedPosition(E_TargetLayer eLayer, int iIndex, IRPoint2d oOffsetPoint, string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont) {
			if (FrameContAna.ContAnaManager.FormDataManager.LineDrawControl.ResultData == null) {
				return null;
			}
			// Despite the variable name, this is the iteration point. As in the other calc-point
			// methods, an index with no iteration point draws nothing.
			var loDesignPoint = FrameContAna.ContAnaManager.FormDataManager.LineDrawControl.IteractionPoint(iIndex);
			if (loDesignPoint == null) {
				return null;
			}
			// The annotation point is the iteration point moved by the offset on X and Z; for
			// example, point (5, 2.0) with offset (1, 0.5) gives (6, 2.5).
			var loLinePoint = new Point2d(loDesignPoint.X + oOffsetPoint.X
				, loDesignPoint.Z + oOffsetPoint.Z);
			return DrawDLineFixedPosition(eLayer, loLinePoint, loDesignPoint, sText, oColor, oTextColor, fLineWidth, oFont);

		}

		/// <summary>
		/// 文字：Z,X
		/// </summary>
		protected override CursorPositionEventArgs CursorPositionInfo(Point2d oClickPoint) {
			// The horizontal value is X divided by the draw pitch, and Z passes through unchanged;
			// for example, X 15000 with pitch 5000 gives 3.
			return new CursorPositionLineDrawEventArgs(oClickPoint.X / FrameContAna.ContAnaManager.FormDisplayCollationCond.DrawLinePitchValue, oClickPoint.Z);
		}

		/// <summary>
		/// 文字情報を初期値に戻す
		/// </summary>
		public override CursorPositionEventArgs CursorPositionInfo() {
			// The parameterless arguments reset the cursor text to its initial state.
			return new CursorPositionLineDrawEventArgs();
		}

		/// <summary>
		/// Toolbar to show in smart-toolbar location (CollationToolBar + LineCollationToolBar pair).
		/// </summary>
		public override List<IDisplayControllerToolBar> SmartToolBar() {
			// A new list is built on each call, with the common toolbar first and the
			// line-specific toolbar second.
			return new List<IDisplayControllerToolBar>() { CollationToolBar, LineCollationToolBar };
		}

		/// <summary>
		/// Reports whether calculated point data exists.
		/// </summary>
		public override bool IsFormData() {
			if (FrameContAna.ContAnaManager.FormDataManager.LineDrawControl.ResultData == null) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Direction for a slight shift along the cursor axis based on relative position.
		/// </summary>
		public override E_SlightMove SlightMove(E_CursorVerticalHorizontal eCursor, int iFormNumber) {
			E_SlightMove loSlightMove;
			// The start and end points come from the first and last design points of
			// SubstantialDrawControl, so that data must hold at least one point or the index
			// throws.
			var loStart = new Point2d(FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[0]);
			var loEnd = new Point2d(FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData.Length() - 1]);
			loSlightMove = JudgeSlightMove(loStart, loEnd);
			return loSlightMove;
		}
		#endregion


		#region Methods

		/// <inheritdoc />
		protected override double DiffZoomValue(double dMaxDevPP, double dWidth, double dHeight) {
			// The zoom is the drawing height divided by the largest deviation, then rounded by
			// DiffAutoZoomRound; for example, height 400 and deviation 2 give 200 before rounding.
			// A zero deviation gives infinity before rounding.
			return DiffAutoZoomRound(dHeight / dMaxDevPP);
		}

		/// <inheritdoc />
		protected override ContAnaDrawManager CreateContAnaDrawManager() {

			//当該関数がコールされるタイミングで、FrameのDrawBoxのサイズが確定していないかもしれないので
			//現行サイズで作っておいて、DrawManagerはドローボックスのチェンジイベントで作りかえていることとしている。
			return ContAnaDrawManager.CreateRect(new Size(120, 120));
		}

		/// <summary>
		/// カーソル位置情報表示モード
		/// </summary>
		[XmlIgnore()]
		protected override E_CursorPositionType CursorPositionType {
			// Because the backing field is static, a mode set through one controller is seen by
			// every LineDrawController.
			get { return meCursorPositionType; }
			set { meCursorPositionType = value; }
		}

		/// <summary>
		/// カーソル位置情報表示モード取得
		/// </summary>
		internal override E_CursorPositionType GetCursorPositionDisplayMode() {
			return CursorPositionType;
		}

		/// <summary>
		/// カーソル位置情報表示文字取得
		/// </summary>
		internal override List<string> ConvertCursorPositionDisplay(Point2d oClickPoint
			 , Point2d oCursorOriginPoint) {


			var loList = new List<string>();

			switch (GetCursorPositionDisplayMode()) {
				case E_CursorPositionType.Data_mm:

					// X is handled as a zero-based point index, so adding 1 makes index 0 map to
					// one pitch; for example, if UMToMM returns 5 and X is 2, the level is 15.
					var ldLevel = (oClickPoint.X + 1) * UnitChangeFunction.UMToMM(FrameContAna.ContAnaManager.FormDisplayCollationCond.DrawLinePitchValue);
					loList.Add(ldLevel.ToString());
					// Z is formatted with the current length unit, matching VUnit.
					loList.Add(UnitManager.UnitChange(UnitManager.E_ValueType.Length).ToSystemString(oClickPoint.Z));
					break;

				case E_CursorPositionType.Relative_mm:
				// The relative and degree modes give an empty list, so no cursor text is shown for
				// them.
				case E_CursorPositionType.Data_deg:
				case E_CursorPositionType.Relative_deg:
					break;

				default:
					// Any value outside the listed modes throws, so a new enum member needs a case
					// here.
					throw new ArgumentException("CursorPositionType illegal");
			}
			return loList;
		}
		#endregion
	}
}
