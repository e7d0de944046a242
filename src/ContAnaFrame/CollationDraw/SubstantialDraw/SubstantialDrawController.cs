/*
 * Draws the substantial-shape collation view and builds its cursor readouts. Its result-drawing
 * members read one shared SubstantialCollationDrawItem from
 * FrameContAna.ContAnaManager.FormDataManager and skip their work while its ResultData is null.
 * DrawLayerFrame paints difference segments, interpolation curves, the design curve and both band
 * curves, using per-line styles from FormDisplayCollationCond; UpdateOverViewData draws only the
 * design curve. The point, label and fixed-position methods anchor on the interpolation point at a
 * given index. The cursor unit choice lives in a static field shared by every instance;
 * CursorPositionNextStatus toggles it and ConvertCursorPositionDisplay formats values by it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.RectGrid;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RectCoord;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplay.Collation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.FormCollation;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.ContAna.DimensionLineDrawing;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using UnitChange = Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.CollationDraw.SubstantialDraw {
	/// <summary>
	/// 実形状照合描画コントローラ
	/// </summary>
	[Serializable]
	public class SubstantialDrawController : CollationDrawController {
		/// <summary>
		/// 起動後の最後のカーソル表示情報の単位
		/// </summary>
		[NonSerialized]
		private static E_CursorPositionType meCursorPositionType = E_CursorPositionType.SecB;

		#region プロパティ

		/// <summary>
		/// 図面上の照合条件
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public override CollationDisplayCond CollationDisplayCond {
			get {
				// Yields null whenever no collation result exists, so callers must check before
				// using the condition.
				if (IsFormData()) {
					return this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.DisplayCond;
				}
                return null;
            }
		}

		/// <summary>
		/// 図形データ再計算
		/// </summary>
		public override void UpdateDrawData() {
			// Recalculation is delegated to the shared draw item, so later draws read the
			// recalculated data from it.
			this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.InitDrawData();
		}

		#endregion //プロパティ

		/// <summary>
		/// レイヤー上格子条件
		/// </summary>
		[System.Xml.Serialization.XmlElement(ElementName = "RectGridCond")]
		public RectGridCond RectGridCond {
			get { return this.moRectGridCond; }
			set { this.moRectGridCond = value; }
		}
        /// <summary>
        /// Starts as a fresh condition; it is serialized under the RectGridCond element, validated
        /// in CheckData, drawn in DrawLayerGrid, reused for the hard-copy polar scale and copied in
        /// Copy.
        /// </summary>
        private RectGridCond moRectGridCond = new RectGridCond();

		/// <summary>
		/// 照合描画ツールバー
		/// </summary>
		private CollationToolBar CollationToolBar {
			get {
				// Manual frames take the toolbar from the manual controller's single instance and
				// all others from the regular one; RectCoordToolBar below chooses the same way.
				if (this.FrameContAna.Manual)
					return FrameContAnaManualController.GetInstance.CollationToolBar;
				else
					return FrameContAnaController.GetInstance.CollationToolBar;
			}
		}

		/// <summary>
		/// 直交座標描画ツールバー
		/// </summary>
		private RectCoordToolBar RectCoordToolBar {
			get {
				if (this.FrameContAna.Manual)
					return FrameContAnaManualController.GetInstance.RectCoordToolBar;
				else
					return FrameContAnaController.GetInstance.RectCoordToolBar;
			}
		}

        /// <summary>
        /// プロトタイプコンストラクタ
        /// </summary>
        public SubstantialDrawController() {
        }

        #region DisplayControllerのオーバーライド

        /// <summary>
		/// レイヤー上格子の描画
		/// </summary>
		/// <param name="oGraphics">Graphicsオブジェクト</param>
		public override void DrawLayerGrid( Graphics oGraphics ) {
			// Base layer content is drawn first, then the grid from RectGridCond on the same
			// Graphics.
			base.DrawLayerGrid( oGraphics );

			//格子の描画
            RectGridDraw(this.RectGridCond, oGraphics);
		}

		/// <summary>
		/// 表示単位(横軸)
		/// </summary>
		internal override string HUnit {
			// The horizontal axis uses the angle unit and the vertical one the micrometer display
			// unit, each read from UnitManager at call time so a unit change shows on the next
			// draw.
			get { return UnitManager.UnitChange( UnitManager.E_ValueType.Angle ).UnitString; }
		}

		/// <summary>
		///  表示単位(縦軸)
		/// </summary>
		internal override string VUnit {
			get { return UnitManager.UnitChange( UnitManager.E_ValueType.MicroMeterShow ).UnitString; }
		}

		#endregion

		#region DrawLayerFrameのオーバーライド
		/// <summary>
		/// フレーム：レイヤー上の描画
		/// </summary>
		/// <param name="oGraphics">Graphicsオブジェクト</param>
		public override void DrawLayerFrame(Graphics oGraphics) {
			base.DrawLayerFrame( oGraphics );

			// Nothing beyond the base frame is drawn while form data display is off or no
			// collation result exists.
			if (!this.FrameContAna.ContAnaManager.FormDataDisplayCondition)
                return;

			SubstantialCollationDrawItem sitem = this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl;

			if (sitem.ResultData == null) {
				return;
			}

			//照合結果行の表示設定取得
            FormDisplayCollationCond collationCond = this.FrameContAna.ContAnaManager.FormDisplayCollationCond;
			// Each of the five collation line kinds has its own style; they are looked up once per
			// draw and reused for every segment and curve.
			ContAnaLineStyle diffCurbLineStyle = collationCond.StyleCond(E_CollationLine.DiffCurb).ContAnaLineStyle;
			ContAnaLineStyle diffDesignLineStyle = collationCond.StyleCond(E_CollationLine.DiffDesign).ContAnaLineStyle;
			ContAnaLineStyle diffMaxBandLineStyle = collationCond.StyleCond(E_CollationLine.DiffMaxBand).ContAnaLineStyle;
			ContAnaLineStyle diffMinBandLineStyle = collationCond.StyleCond(E_CollationLine.DiffMinBand).ContAnaLineStyle;
			ContAnaLineStyle diffLineStyle = collationCond.StyleCond(E_CollationLine.DiffLine).ContAnaLineStyle;

			//差分線の描画
			IRPoint2d[] diffLinePoints = sitem.DiffLines();
			// DiffLines is read as consecutive start/end pairs: six points give three segments,
			// 0-1, 2-3 and 4-5. Pen width is converted to pixels for this Graphics.
			for (int i = 0; i < diffLinePoints.Length; i += 2) {
				DrawManager.FrameLayer.DrawLine(
					diffLinePoints[i],
					diffLinePoints[i + 1],
					diffLineStyle.LineColor,
					CheckEnumLineWidth.PenWidthPixel(diffLineStyle.CheckLineWidth.Data, oGraphics),
					diffLineStyle.LineType,
					ArrowCup.None);
			}
			this.ExecuteGC();

			//補間線の描画
			foreach (IRPointArray2d iteractionDrawPoints in sitem.IteractionDrawPoints) {
				// Null entries are skipped, so a missing interpolation curve leaves a gap instead
				// of stopping the rest.
				if (iteractionDrawPoints != null) {
					DrawManager.FrameLayer.DrawCurve(
						iteractionDrawPoints,
						diffCurbLineStyle.LineColor,
						CheckEnumLineWidth.PenWidthPixel(diffCurbLineStyle.CheckLineWidth.Data, oGraphics),
						diffCurbLineStyle.LineType);
				}
			}

			//理想線の描画
			DrawManager.FrameLayer.DrawCurve(
				sitem.DesignData,
				diffDesignLineStyle.LineColor,
				CheckEnumLineWidth.PenWidthPixel( diffDesignLineStyle.CheckLineWidth.Data, oGraphics ),
				diffDesignLineStyle.LineType);

			//最大バンド範囲外の線の描画
			DrawManager.FrameLayer.DrawCurve(
				sitem.MaxBand,
				diffMaxBandLineStyle.LineColor,
				CheckEnumLineWidth.PenWidthPixel( diffMaxBandLineStyle.CheckLineWidth.Data, oGraphics ),
				diffMaxBandLineStyle.LineType);

			//最小バンド範囲外の線の描画
			DrawManager.FrameLayer.DrawCurve(
				sitem.MinBand,
				diffMinBandLineStyle.LineColor,
				CheckEnumLineWidth.PenWidthPixel( diffMinBandLineStyle.CheckLineWidth.Data, oGraphics ),
				diffMinBandLineStyle.LineType);
		}
		#endregion DrawLayerFrameのオーバーライド

		#region オーバービューデータ更新処理

		/// <summary>
		/// オーバービューデータの更新処理
		/// </summary>
		protected override void UpdateOverViewData() {
            if (this.IsOverViewEnabled == false) {
                return;
            }

            // The overview layer is cleared before the checks below, so it stays empty when form
            // data is hidden or no result exists; when overview is disabled it is left as it was.
            OverviewDrawManager.FormLayer.Clear();

			if (!this.FrameContAna.ContAnaManager.FormDataDisplayCondition)
				return;

			SubstantialCollationDrawItem sitem = this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl;

			if (sitem.ResultData == null)
				return;

			RectangleD dataBounds = sitem.DataBounds;

			// The data area is set only for non-empty bounds; with empty bounds the layer remains
			// cleared and the design curve is not drawn.
			if (dataBounds.IsEmpty == false) {
				OverviewDrawManager.SetDataArea(dataBounds, E_ContAnaCoordinateMode.Collation, E_CollationMode.SubstantialDraw);
				OverviewDrawManager.FormLayer.DrawCurve( sitem.DesignData, Color.Black, 
					1.5f, System.Drawing.Drawing2D.DashStyle.Solid);
			}
		}

		#endregion

		#region HardCopy Draw Method

		/// <summary>
		/// H/Cの極目盛描画
		/// </summary>
		protected override void DrawPolarTypeScale() {
			// The hard-copy polar scale uses the same grid condition as the on-screen grid.
			this.PolarTypeScaleDraw(this.RectGridCond);
		}

        /// <summary>
        /// 高さ差分ズーム倍率の取得
        /// </summary>
        protected override double DiffZoom {
            get {
                // Reads the zoom straight from the draw item's display condition, without the
                // ResultData check that CollationDisplayCond applies.
                return this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.DisplayCond.DiffZoom;
            }
        }
		#endregion

		#region Command Method

		/// <summary>
		/// [生成時/移動後]の共通データチェック処理部
		/// </summary>
		public override void CheckData() {
			base.CheckData();
			// Base checks run first, then the grid condition's own check.
			this.RectGridCond.CheckData();
		}

		/// <summary>
		/// 自身へのデータコピー
		/// </summary>
		/// <param name="obj">[in]コピー元のオブジェクト</param>
		public override void Copy(DisplayController obj) {
            base.Copy(obj);
            // base.Copy runs before this cast, so an argument of another controller type throws
            // InvalidCastException after the base part has already been copied.
            SubstantialDrawController display = (SubstantialDrawController)obj;
            // The grid is copied into the existing RectGridCond, so this instance keeps its own
            // condition object.
            this.RectGridCond.Copy(display.RectGridCond);
        }
		#endregion

		/// <summary>
		/// 現在の条件で成立する表示一覧を返す
		/// </summary>
		public override List<Int32> FormDisplayList() {
			return this.FrameContAna.ContAnaManager.FormDataManager.DisplayCollationList();
		}

		#region 抽象プロパティ（プロセスページ系）

		/// <summary>
		/// プロセスページのリスト
		/// </summary>
		public override ContAnaProcessPageList ProcessPageList() {
			// The process list comes from CollationProcessListCond's shared instance, not from
			// this controller.
			return CollationProcessListCond.GetInstance.CollationProcessList;
		}

		/// <summary>
		/// 比例拡大/縮小が有効
		/// </summary>
		public override bool IsProportionalModeSupported {
			get {
				return true;
			}
		}
		#endregion

		#region その他メソッド
		/// <summary>
		/// 照合計算根拠座標の描画
		/// </summary>
		/// <param name="eLayer">描画済みレイヤー</param>
		/// <param name="iIndex">数値インデックス</param>
		/// <param name="eType">点の種類(丸や十字など)</param>
		/// <param name="oColor">点の色</param>
		public override void DrawCollationCalcPoint(E_TargetLayer eLayer, int iIndex, E_DotType eType, Color oColor) {
			IDrawControl drawMngr = LayerFromEnum(eLayer);
			if (this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.ResultData != null) {
				// The design point and the interpolation point share iIndex; a line joins them and
				// a dot of the given type marks each end. Nothing is drawn without a result or
				// when IteractionPoint returns null.
				IRPoint2d calcPoint = this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.IteractionPoint(iIndex);
				if (calcPoint != null) {
					drawMngr.DrawLine(
						this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[iIndex],
						calcPoint,
						oColor,
						1,
						System.Drawing.Drawing2D.DashStyle.Solid,
						ArrowCup.None);
					drawMngr.DrawDot(calcPoint, oColor, eType);
					drawMngr.DrawDot(
						this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[iIndex],
						oColor,
						eType);
				}
			}
		}

        /// <summary>
        /// 照合計算根拠座標の描画
        /// </summary>
        /// <param name="eLayer">描画済みレイヤー</param>
        /// <param name="iIndex">数値インデックス</param>
        /// <param name="oColor">点の色</param>
        /// <param name="fSize">点の半径</param>
		public override void DrawCollationPoint(E_TargetLayer eLayer, int iIndex, Color oColor, float fSize) {
			IDrawControl drawMngr = LayerFromEnum(eLayer);
            // The radius is scaled by GetWithDpiValue before use, so callers pass an unscaled
            // size.
            fSize = (float)this.GetWithDpiValue((double)fSize);

			if (this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.ResultData != null) {
				IRPoint2d calcPoint = this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.IteractionPoint(iIndex);
				if (calcPoint != null) {
					drawMngr.DrawPoint(calcPoint, oColor, fSize);
				}
			}
		}
		
        /// <summary>
        /// 照合計算根拠座標のラベルの描画
        /// </summary>
        /// <param name="eLayer">描画済みレイヤー</param>
        /// <param name="sLabel">ラベル文字</param>
        /// <param name="iIndex">数値インデックス</param>
        /// <param name="oColor">ラベル文字の色</param>
        /// <param name="oFont">フォント</param>
		public override void DrawCollationPointLabel(E_TargetLayer eLayer, string sLabel, int iIndex, Color oColor, Font oFont) {
			IDrawControl drawMngr = LayerFromEnum(eLayer);
			// The font is rebuilt in point units and disposed when the block ends; the caller's
			// font is not disposed here.
			using (Font font = new Font(oFont.FontFamily, oFont.Size, oFont.Style, GraphicsUnit.Point)) {
				if (this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.ResultData != null) {
					IRPoint2d labelPoint = this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.IteractionPoint(iIndex);
					if (labelPoint != null) {
						// The label is centred on the interpolation point with zero rotation.
						drawMngr.DrawText(labelPoint,
							E_BasePointLocation.CenterCenter,
							0,
							sLabel,
							oColor,
							font,
							false);
					}
				}
			}
		}

		/// <summary>
		/// コーナーバーの改定対応
		/// </summary>
		/// <param name="eLayer">描画レイヤー</param>
		/// <param name="iIndex">データのインデックス番号</param>
		/// <param name="oOffsetPoint"> 座標(補間線上点との差分) </param>
		/// <param name="sText">描画文字</param>
		/// <param name="oColor">点の色</param>
        /// <param name="oTextColor">文字の色</param>
		/// <param name="fLineWidth">線の幅</param>
		/// <param name="oFont">描画文字フォント</param>
		/// <returns>寸法展開線要素</returns>
        public override SelectDimensionLineTextLine DrawCollationFixedPosition(E_TargetLayer eLayer, int iIndex, IRPoint2d oOffsetPoint
            , string sText, Color oColor, Color oTextColor, float fLineWidth, Font oFont)
		{
			// Returns null when no result exists or the index has no interpolation point; callers
			// must handle that.
			if (this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.ResultData == null) {
				return null;
			}

			IRPoint2d calcPoint = this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.IteractionPoint(iIndex);
			if (calcPoint == null) {
				return null;
			}
			// The anchor is the interpolation point shifted by the offset in X and Z: calcPoint
			// (10, 2) with offset (1, -0.5) gives (11, 1.5), which is passed with calcPoint itself
			// to DrawDLineFixedPosition.
			Point2d dLinePoint = new Point2d(calcPoint.X + oOffsetPoint.X, calcPoint.Z + oOffsetPoint.Z);
			return DrawDLineFixedPosition(eLayer, dLinePoint, calcPoint, sText, oColor, oTextColor, fLineWidth, oFont);
		}

		/// <summary>
		/// H/Cのカーソル位置表示情報の生成
		/// </summary>
		/// <param name="oClickPoint">クリック位置情報</param>
		/// <returns>カーソル位置情報</returns>
		protected override CursorPositionEventArgs CursorPositionInfo(Point2d oClickPoint) {
			// The click's X, Z, A and R values are passed unchanged into rectangular cursor
			// arguments.
			return new CursorPositionRectEventArgs(oClickPoint.X, oClickPoint.Z, oClickPoint.A, oClickPoint.R);
		}
		
        /// <summary>
        /// H/Cのカーソル情報初期化
        /// </summary>
        /// <returns>カーソル位置情報</returns>
		public override CursorPositionEventArgs CursorPositionInfo() {
			// Default arguments serve as the initial cursor information.
			return new CursorPositionRectEventArgs();
		}
		#endregion メソッド

		/// <summary>
		/// 表示機能ごとのツールバー
		/// </summary>
		public override List<IDisplayControllerToolBar> SmartToolBar() {
			// Collation toolbar first, then rectangular-coordinate toolbar, each picked for manual
			// or regular frames.
			return new List<IDisplayControllerToolBar>() { CollationToolBar, RectCoordToolBar };
		}

		/// <summary>
		/// 照合結果データが存在しているか判定するメソッド
		/// </summary>
		/// <returns>Ture/False  Ture:存在している False:存在していない</returns>
		public override bool IsFormData() {
			// Only ResultData is tested; other draw-item data is not checked here.
			if (this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.ResultData == null) {
				return false;
			}
			return true;
		}

        /// <summary>
        /// スライト設定より自動で判定し、スライト指定位置を取得する
        /// </summary>
        /// <param name="eCursor">カーソルの縦線/横線指定</param>
        /// <param name="iFormNumber">表示形状の識別番号</param>
        /// <returns>判定スライト指定位置</returns>
        public override E_SlightMove SlightMove(E_CursorVerticalHorizontal eCursor, int iFormNumber) {
            E_SlightMove moveposition;

            // The slight-move position rests only on the design curve's first and last points,
            // which are passed to JudgeSlightMove.
            Point2d startPoint = new Point2d(this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[0]);
            Point2d endPoint = new Point2d(this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData[this.FrameContAna.ContAnaManager.FormDataManager.SubstantialDrawControl.DesignData.Length() - 1]);

            moveposition = this.JudgeSlightMove(startPoint, endPoint);

            return moveposition;
        }
        
		#region DiffZoom

		/// <summary>
		/// DiffZoomの値を有効な値に変更する
		/// </summary>
		protected override double DiffZoomValue(double dMaxDevPP, double dWidth, double dHeight) {
			// The larger side is divided by dMaxDevPP and rounded: width 200, height 50, dMaxDevPP
			// 4 gives 200 / 4 = 50 for DiffAutoZoomRound. Equal sides take the width branch; a
			// zero dMaxDevPP gives an infinite ratio, or NaN if the side is also zero.
			if (dHeight > dWidth) {
                return DiffAutoZoomRound((dHeight / dMaxDevPP));
			}
			else {
                return DiffAutoZoomRound((dWidth / dMaxDevPP));
            }
		}
		#endregion

		/// <summary>
		/// DrawManagerの生成
		/// </summary>
		protected override ContAnaDrawManager CreateContAnaDrawManager() {
			return CollationDrawManager.CreateSubstantial(new Size(120, 120));
		}

		#region カーソル位置データ

		/// <summary>
		/// カーソル位置表示の単位種別。
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		protected override E_CursorPositionType CursorPositionType {
			// Backed by the static field, so the unit choice is shared by every instance and
			// starts as SecB; it is not stored with the controller's serialized data.
			get { return meCursorPositionType; }
			set { meCursorPositionType = value; }
		}

		/// <summary>
		/// カーソル位置表示のボタンを押された時の処理
		/// </summary>
		internal override void CursorPositionNextStatus() {
			// Toggles between SecB and DegU; None, Length or any other value is left unchanged.
			switch (this.CursorPositionType) {
                case E_CursorPositionType.SecB:
					this.CursorPositionType = E_CursorPositionType.DegU;
					break;
                case E_CursorPositionType.DegU:
					this.CursorPositionType = E_CursorPositionType.SecB;
					break;
			}
		}
		
        /// <summary>
        /// カーソル位置データにおいて表示したい単位クラスを取得する。
        /// </summary>
        /// <returns>表示したい単位クラス。</returns>
		internal override E_CursorPositionType GetCursorPositionDisplayMode() {
			return this.CursorPositionType;
		}

		/// <summary>
		/// H/Cにおけるカーソル位置情報データを生成する。
		/// </summary>
		/// <param name="oClickPoint">Click座標。</param>
		/// <param name="oCursorOriginPoint">カーソルの原点(十字カーソルの時にXとRが入る)。</param>
		/// <returns>カーソル位置情報データ。</returns>
		internal override List<string> ConvertCursorPositionDisplay(Point2d oClickPoint, Point2d oCursorOriginPoint) {
			List<string> oDisplayData = new List<string>();

			// The click X is truncated to an int and used as an index into the comparison results:
			// X 12.7 reads entry 12.
			PointReturnData data = this.FrameContAna.ContAnaManager.FormDataManager.FormCollationInfo.ComparisonResult.PointReturnDataList[(int)oClickPoint.X];
			switch (this.GetCursorPositionDisplayMode()) {
				// SecB shows the measured point's X as an angle and the click Z as a micrometer
				// difference; DegU shows the measured A in degrees and R in micrometers. None and
				// Length return an empty list, and any other value throws ArgumentException.
				case E_CursorPositionType.SecB:
					oDisplayData.Add(UnitChange.UnitManager.UnitChange(UnitManager.E_ValueType.Angle).ToSystemString(data.MeasurePoint().X));
					oDisplayData.Add(UnitChange.UnitManager.UnitChange(UnitManager.E_ValueType.MicroMeterDiff).ToSystemString(oClickPoint.Z));
					break;

				case E_CursorPositionType.DegU:
					oDisplayData.Add(UnitChange.UnitManager.UnitChange(UnitManager.E_ValueType.DegreeNoLoop).ToSystemString(data.MeasurePoint().A));
					oDisplayData.Add(UnitChange.UnitManager.UnitChange(UnitManager.E_ValueType.MicroMeter).ToSystemString(data.MeasurePoint().R));
					break;

				default:
					throw new ArgumentException("CursorPositionType illegal");

				case E_CursorPositionType.None:
				case E_CursorPositionType.Length:
					break;
			}

			return oDisplayData;
		}
		#endregion

    }
}
