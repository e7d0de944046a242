/*
 * Renders and manages the rectangular-coordinate view of the contour analysis frame as a
 * DisplayController. DrawLayerFrame, UpdateOverViewData and DrawLayerGrid read shared state from
 * FrameContAna.ContAnaManager, walk the form data entries at indices 0 through 10 and pass each
 * point list to DrawFrame, which splits it into separate curves at discontinuities. The main view
 * adds out-of-range curves and endpoint markers; the overview draws plain black frames. The cursor
 * readout follows a four-state mode held in a static field, so every instance shares it. The
 * origin set and clear methods move that mode between position and delta states, and
 * ConvertCursorPositionDisplay formats two unit-converted strings from it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.RectGrid;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.CalcElementDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.DrawItem;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using UnitChange = Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RectCoord
{
	/// <summary>
	/// Marked serializable, and RectGridCond is written as an XML element; the cursor mode is left
	/// out of both.
	/// </summary>
	[System.Serializable()]
	public class RectCoordController : DisplayController
	{
		#region Field
		/// <summary>
		/// カーソル位置表示Mode
		/// </summary>
		[System.NonSerialized]
		private static E_CursorPositionType meCursorPositionType;

		/// <summary>
		/// コンテン解析情報
		/// </summary>
		private RectGridCond moRectGridCond = new RectGridCond();
		#endregion

		#region Function
		/// <summary>
		/// 座標枠作成
		/// </summary>
		/// <param name="oLayer">描画レイヤー</param>
		/// <param name="oPointsC1">座標点群</param>
		/// <param name="oDisList">不連続点群</param>
		/// <param name="oCoordInfo">座標変換情報管理</param>
		/// <param name="oColor">色</param>
		/// <param name="fLineWidth">太さ</param>
		/// <param name="eStyle">線種</param>
		private void DrawFrame(IDrawControl oLayer, IRPointArray2d oPointsC1, List<int> oDisList, IRCoord2dInfo oCoordInfo, Color oColor, float fLineWidth, DashStyle eStyle)
		{
			// A null discontinuity list is treated like an empty one, and the whole array is drawn
			// as one curve.
			if (oDisList == null || oDisList.Count == 0)
			{
				oLayer.DrawCurve(oPointsC1, oCoordInfo, oColor, fLineWidth, eStyle);
				return;
			}
			// Each discontinuity index starts a new segment, so the segment before it ends at that
			// index minus one. Example: 10 points with list [4, 7] draw 0–3 and 4–6 in the loop,
			// then 7–9 after it. Entries are used in list order, so they must ascend.
			int iStartPoint = 0;
			for (int i = 0; i < oDisList.Count; ++i)
			{
				oLayer.DrawCurve(PointArray2d.FromToPoint(oPointsC1, iStartPoint, oDisList[i] - 1), oCoordInfo, oColor, fLineWidth, eStyle);
				iStartPoint = oDisList[i];
			}
			// The tail segment, from the last break to the final point, is drawn after the loop.
			oLayer.DrawCurve(PointArray2d.FromToPoint(oPointsC1, iStartPoint, oPointsC1.Length() - 1), oCoordInfo, oColor, fLineWidth, eStyle);
		}

		/// <summary>
		/// 座標枠表示
		/// </summary>
		/// <param name="oGraphics">描画クラス</param>
		public override void DrawLayerFrame(Graphics oGraphics)
		{
			// The base frame is drawn first, so it stays even when form display is turned off
			// below.
			base.DrawLayerFrame(oGraphics);

			// 基準面表示のみの場合表示しない
			if (FrameContAna.ContAnaManager.FormDataDisplayCondition == false)
			{
				return;
			}

			// Indexes FormDataInfoList and the style list at 0 through 10, so each must hold at
			// least eleven entries.
			for (int i = 0; i <= 10; ++i)
			{
				FormDataInfo oFormDataInfo = FrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[i];
				if (oFormDataInfo.RectDisplayFlag == false)
				{
					// 座標系表示対象外
					continue;
				}

				// 座標枠描画
				ContAnaLineStyle oLineStyle = FrameContAna.ContAnaManager.FormDisplayCond.FormDataStyleCondList[i].ContAnaLineStyle;
				IConnectFormData oConnectFormData = oFormDataInfo.ConnectionFormDataInfo.ConnectFormData;

				// Entries with no loaded point list are skipped before any drawing, including the
				// endpoint markers that read its length.
				if (oFormDataInfo.Coord1PointList == null)
				{
					continue;
				}
				// The frame pen width is computed against this Graphics, while the marker size
				// below uses the overload without it.
				DrawFrame(DrawManager.FrameLayer, oFormDataInfo.Coord1PointList, oConnectFormData.DiscontinuityPointData.DiscontinuityList, // 不連続点情報
					oFormDataInfo.CoordinateInfo.Coord2dInfo(), oLineStyle.LineColor, CheckEnumLineWidth.PenWidthPixel(oLineStyle.CheckLineWidth.Data, oGraphics), oLineStyle.LineType);


				// The as-cast yields null for other form data types, and IsDrawRangeOver then
				// returns false.
				DrawRangeOver(oConnectFormData as FormDataContAna, i);

				// 範囲指定の点を描く
				float fSize = CheckEnumLineWidth.PenWidthPixel(oLineStyle.CheckLineWidth.Data);
				// The marker size is twice the pen width, with a floor of 4: widths 1 and 2 give
				// 4, and width 3 gives 6.
				if (fSize < 2) { fSize = 4; }
				else { fSize += fSize; }
				// Scaled for screen DPI once and shared by both markers.
				var fWithDpiValue = (float)GetWithDpiValue(fSize);
				// Markers go on the form's first and last points in rectangular mode.
				DrawManager.FrameLayer.DrawPoint(FrameContAna.ContAnaManager.FormDataManager.FormPoint(E_ContAnaCoordinateMode.RectCoord, i, 0), oLineStyle.LineColor, fWithDpiValue);
				DrawManager.FrameLayer.DrawPoint(FrameContAna.ContAnaManager.FormDataManager.FormPoint(E_ContAnaCoordinateMode.RectCoord, i, oFormDataInfo.Coord1PointList.Length() - 1), oLineStyle.LineColor, fWithDpiValue);
			}
		}

		/// <summary>
		/// Draws one form's out-of-range curve. RectCoordRangeOver builds it from that form's first
		/// and second coordinate point lists, and it is drawn in the range style's colour with a
		/// DPI-scaled point size.
		/// </summary>
		private void DrawRangeOver(FormDataContAna oFormDataContAna, int iFormNumber)
		{
			if(IsDrawRangeOver(oFormDataContAna, iFormNumber) == false)
			{
				return;
			}

			RectCoordRangeOver oRangeOver = new RectCoordRangeOver();
			IRPointArray2d oData = oRangeOver.MakeDualRangeOverData(oFormDataContAna, FrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[iFormNumber].Coord1PointList, FrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[iFormNumber].Coord2PointList);

			//範囲外が０のときは、描画しない。
			if (JudgeConstant.IsZero(oData.Length()))
				return;

            ContAnaRangeStyle oRangeStyle = FrameContAna.ContAnaManager.CalcElementDisplayCond.ElementStyleCond.RangeStyle;

            DrawManager.FrameLayer.DrawCurve(oData, oRangeStyle.DisplayColor, (float)GetWithDpiValue(oRangeStyle.RangePointSize));
		}
		/// <summary>
		/// True only when all three checks pass: the form is the selected rectangular form, its
		/// data implements IChildFormData (a null from the caller's cast fails this), and the
		/// active process is one of the three dual-surface transfer types.
		/// </summary>
		private bool IsDrawRangeOver(FormDataContAna oFormDataContAna, int iFormNumber)
		{
			// 基準面の範囲指定は対象外
			if(FrameContAna.ContAnaManager.FormDataManager.RectSelectFormNumber != iFormNumber)
			{
				return false;
			}

			// 女形 or 男型以外は対象外
			if((oFormDataContAna is IChildFormData) == false)
			{
				return false;
			}

			// 実施時は対象外
			switch(FrameContAna.ContAnaManager.ActiveProcess.ProcessType)
			{
				case E_ContAnaProcessType.DualSurfDataTransfer:
				case E_ContAnaProcessType.LineDualSurfDataTransfer:
				case E_ContAnaProcessType.CircleDualSurfDataTransfer:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// 概略表示データ更新
		/// </summary>
		protected override void UpdateOverViewData()
		{
			// When the overview is disabled nothing is touched, and the previous overview content
			// is kept.
			if (IsOverViewEnabled)
			{
				// Cleared before the display check, so turning form display off leaves the
				// overview empty rather than stale.
				OverviewDrawManager.FormLayer.Clear();

				// 基準面表示のみの場合は表示しない
				if (FrameContAna.ContAnaManager.FormDataDisplayCondition == false)
				{
					return;
				}

				RectangleD oRect = FrameContAna.ContAnaManager.FormDataManager.RectAllDataBounds.DataBounds();
				// Empty bounds leave the cleared layer blank and skip setting the data area.
				if (oRect.IsEmpty == false)
				{
					// データ領域を表示エリアサイズに設定
					OverviewDrawManager.SetDataArea(oRect, E_ContAnaCoordinateMode.RectCoord, E_CollationMode.SubstantialDraw);

					// Picks the same forms as DrawLayerFrame, but draws solid black frames of
					// width 1 with no out-of-range curve or endpoint markers.
					for (int i = 0; i <= 10; ++i)
					{
						FormDataInfo oFormDataInfo = FrameContAna.ContAnaManager.FormDataManager.FormDataInfoList[i];
						if (oFormDataInfo.RectDisplayFlag == false)
						{
							// 座標系表示対象外
							continue;
						}

						// 座標枠描画
						IConnectFormData oConnectFormData = oFormDataInfo.ConnectionFormDataInfo.ConnectFormData;

                        if (oFormDataInfo.Coord1PointList == null)
                        {
                            //関連ファイルを読み込んでいない
							continue;
						}
						DrawFrame(OverviewDrawManager.FormLayer, oFormDataInfo.Coord1PointList, oConnectFormData.DiscontinuityPointData.DiscontinuityList, //不連続点情報
							oFormDataInfo.CoordinateInfo.Coord2dInfo(), System.Drawing.Color.Black, 1, DashStyle.Solid);
					}
				}
			}
		}

		/// <summary>
		/// グリッド表示
		/// </summary>
		/// <param name="oGraphics">描画クラス</param>
		public override void DrawLayerGrid(Graphics oGraphics)
		{
			base.DrawLayerGrid(oGraphics);
			// The grid is drawn from this controller's own RectGridCond.
			RectGridDraw(RectGridCond, oGraphics);

			// カーソル原点表示
			CursorOriginPointManager oCursorOriginPointManager = FrameContAna.ContAnaManager.CursorOriginPointManager;
			CalcElementDisplayCond oCalcElementDisplayCond = FrameContAna.ContAnaManager.CalcElementDisplayCond;
			// The cursor-origin crosshair needs both an active origin and its display flag. It
			// draws a vertical line at the origin's X and a horizontal line at its Z, each one
			// DPI-scaled pixel wide.
			if (oCursorOriginPointManager.CursorOriginPointData.Active && oCalcElementDisplayCond.CursorOriginPointDisplayCond.Display)
			{
				float fLineWidth = (float)GetWithDpiValue(1d);
				DrawManager.GridLayer.DrawInfiliteVerticalLine(oCursorOriginPointManager.CursorOriginPoint.X, oCalcElementDisplayCond.CursorOriginPointDisplayCond.DisplayColor, fLineWidth, DashStyle.Solid);
				DrawManager.GridLayer.DrawInfiniteHorizontalLine(oCursorOriginPointManager.CursorOriginPoint.Z, oCalcElementDisplayCond.CursorOriginPointDisplayCond.DisplayColor, fLineWidth, DashStyle.Solid);
			}
		}

		/// <summary>
		/// スケール表示
		/// </summary>
		protected override void DrawPolarTypeScale()
		{
			// The scale uses the same RectGridCond as the grid.
			PolarTypeScaleDraw(RectGridCond);
		}
		#endregion

		#region Property
        /// <summary>
        /// RectGridCond
        /// </summary>
        [XmlElement(ElementName = "RectGridCond")]
        public RectGridCond RectGridCond
        {
            get { return moRectGridCond; }
            // Replaces the reference, unlike Copy, which calls Copy on the existing instance.
            set { moRectGridCond = value; }
        }

        /// <summary>
        /// 活性ツールバー
        /// </summary>
        private RectCoordToolBar RectCoordToolBar
        {
            get
            {
                // Manual and normal frames keep separate toolbars on their own singleton
                // controllers, and the choice is made on every read.
                if (FrameContAna.Manual)
                {
                    return FrameContAnaManualController.GetInstance.RectCoordToolBar;
                }
                else
                {
                    return FrameContAnaController.GetInstance.RectCoordToolBar;
                }
            }
        }

		/// <summary>
		/// H方向単位
		/// </summary>
		internal override string HUnit
		{
			// Horizontal values use the radius unit.
			get { return UnitManager.UnitChange(UnitManager.E_ValueType.Radius).UnitString; }
		}

		internal override string VUnit
		{
			// Vertical values use the Z-axis unit.
			get { return UnitManager.UnitChange(UnitManager.E_ValueType.Z_Axis).UnitString; }
		}
		#endregion

		#region Method

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RectCoordController()
			: base()
		{
		}

		/// <summary>
		/// データチェック
		/// </summary>
		public override void CheckData()
		{
			base.CheckData();
			// Grid settings are checked after the base data.
			RectGridCond.CheckData();
		}

		/// <summary>
		/// コピー
		/// </summary>
		public override void Copy(DisplayController obj)
		{
			base.Copy(obj);
			// The cast throws InvalidCastException if obj is a different controller type.
			RectCoordController oController = (RectCoordController)obj;
			RectGridCond.Copy(oController.RectGridCond);
		}

		/// <summary>
		/// 平座標用スマートツールバー取得
		/// </summary>
		/// <returns></returns>
		public override List<IDisplayControllerToolBar> SmartToolBar()
		{
			// Builds a new one-element list on each call, holding the toolbar chosen by the Manual
			// flag.
			return new List<IDisplayControllerToolBar>()
			{
				RectCoordToolBar
			};
		}

		/// <summary>
		/// 基準面の一覧を取得
		/// </summary>
		/// <returns></returns>
		public override List<int> FormDisplayList()
		{
			return FrameContAna.ContAnaManager.FormDataManager.DisplayFormList();
		}

		/// <summary>
		/// プロセス一覧
		/// </summary>
		/// <returns></returns>
		public override ContAnaPage.ContAnaProcessPageList ProcessPageList()
		{
			return ContAnaPage.RectCoord.RectProcessListCond.GetInstance.RectProcessList;
		}

		/// <summary>
		/// 比例モード対応
		/// </summary>
		public override bool IsProportionalModeSupported
		{
			get { return true; }
		}

		#region カーソル位置表示
		/// <summary>
		/// カーソル位置情報取得
		/// </summary>
		/// <param name="oClickPoint">座標値</param>
		/// <returns></returns>
		protected override CursorPositionEventArgs CursorPositionInfo(Point2d oClickPoint)
		{
			// With an active cursor origin, the event carries the absolute values plus the X and Z
			// offsets from the origin. Example: a click at (5, 3) with the origin at (2, 1) gives
			// a delta of (3, 2).
			if (FrameContAna.ContAnaManager.CursorOriginPointManager.CursorOriginPointData.Active)
			{
				IRPoint2d oPoint = FrameContAna.ContAnaManager.CursorOriginPointManager.CursorOriginPoint;
				IRPoint2d oDelta = new Point2d(oClickPoint.X - oPoint.X, oClickPoint.Z - oPoint.Z);
				return new CursorPositionRectDeltaEventArgs(oClickPoint.X, oClickPoint.Z, oClickPoint.A, oClickPoint.R, oDelta.X, oDelta.Z, oDelta.A, oDelta.R);
			}
			return new CursorPositionRectEventArgs(oClickPoint.X, oClickPoint.Z, oClickPoint.A, oClickPoint.R);
		}

		/// <summary>
		/// カーソル位置情報取得(設定時表示用)
		/// </summary>
		/// <returns></returns>
		public override CursorPositionEventArgs CursorPositionInfo()
		{
			// Returns empty arguments of the same type the click overload would give in the
			// current origin state.
			if (FrameContAna.ContAnaManager.CursorOriginPointManager.CursorOriginPointData.Active)
			{
				return new CursorPositionRectDeltaEventArgs();
			}
			return new CursorPositionRectEventArgs();
		}
		#endregion

		/// <summary>
		/// 微小移動判定
		/// </summary>
		/// <param name="eCursor"></param>
		/// <param name="iFormNumber"></param>
		/// <returns></returns>
		public override DisplayController.E_SlightMove SlightMove(Tims.ContAna.CalcPointInput.E_CursorVerticalHorizontal eCursor, int iFormNumber)
		{
			//水平垂直で区別する必要はないが、円形粗さ追加時には、区別しなければならないはず。
			//現状は必要ないので、引数だけで機能は実装しない

			DisplayController.E_SlightMove eSlightMove;
			// The slight-move judgment compares only the first and last points of the form's point
			// list.
			IRPointArray2d oFormPoint = FrameContAna.ContAnaManager.FormDataManager.FormPointList(iFormNumber);
			eSlightMove = JudgeSlightMove(oFormPoint[0], oFormPoint[oFormPoint.Length() - 1]);

			return eSlightMove;
		}

		/// <summary>
		/// 描画クラスの生成
		/// </summary>
		protected override ContAnaDrawManager CreateContAnaDrawManager()
		{
			return ContAnaDrawManager.CreateRect(new Size(120, 120));
		}
		#endregion

        #region カーソル状態
        /// <summary>
        /// カーソル位置表示Mode
        /// </summary>
        [XmlIgnore]
        protected override E_CursorPositionType CursorPositionType
        {
            // Backed by a static field and excluded from XML, so every rectangular controller
            // shares one mode and it is not saved.
            get { return meCursorPositionType; }
            set { meCursorPositionType = value; }
        }

        /// <summary>
        /// Cycles left-click position, right-click position, delta to right, delta to left, then
        /// back to the start. Any other value is left unchanged.
        /// </summary>
        internal override void CursorPositionNextStatus()
        {
            switch (CursorPositionType)
            {
                case E_CursorPositionType.PositionByLeftClick:
                    CursorPositionType = E_CursorPositionType.PositionByRightClick;
                    break;
                case E_CursorPositionType.PositionByRightClick:
                    CursorPositionType = E_CursorPositionType.DeltaToRightClick;
                    break;
                case E_CursorPositionType.DeltaToRightClick:
                    CursorPositionType = E_CursorPositionType.DeltaToLeftClick;
                    break;
                case E_CursorPositionType.DeltaToLeftClick:
                    CursorPositionType = E_CursorPositionType.PositionByLeftClick;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Setting a cursor origin turns each position mode into its paired delta mode: left to
        /// DeltaToRightClick, right to DeltaToLeftClick. Delta modes stay as they are.
        /// </summary>
        internal override void SetCursorOriginDeltaPosition()
        {
            switch (CursorPositionType)
            {
                case E_CursorPositionType.PositionByLeftClick:
                    CursorPositionType = E_CursorPositionType.DeltaToRightClick;
                    break;
                case E_CursorPositionType.PositionByRightClick:
                    CursorPositionType = E_CursorPositionType.DeltaToLeftClick;
                    break;
                
                default:
                    break;
            }
        }

        /// <summary>
        /// Inverse of SetCursorOriginDeltaPosition: each delta mode maps back to its paired
        /// position mode.
        /// </summary>
        internal override void ClearCursorOriginDeltaPosition()
        {
            switch (CursorPositionType)
            {
                case E_CursorPositionType.DeltaToRightClick:
                    CursorPositionType = E_CursorPositionType.PositionByLeftClick;
                    break;
                case E_CursorPositionType.DeltaToLeftClick:
                    CursorPositionType = E_CursorPositionType.PositionByRightClick;
                    break;

                default:
                    break;
            }
        }

        internal override E_CursorPositionType GetCursorPositionDisplayMode()
        {
            var eCursorPositionType = E_CursorPositionType.PositionByLeftClick;

            // Without an active origin, delta modes fall back to the same position pairs used by
            // ClearCursorOriginDeltaPosition, so no delta is shown. A value matching no case
            // yields PositionByLeftClick.
            if (FrameContAna.ContAnaManager.CursorOriginPointManager.CursorOriginPointData.Active)
            {
                // With an active origin the stored mode is used unchanged, including any value
                // outside the four cases.
                eCursorPositionType = CursorPositionType;
            }
            else
            {
                switch (CursorPositionType)
                {
                    case E_CursorPositionType.PositionByLeftClick:
                    case E_CursorPositionType.DeltaToRightClick:
                        eCursorPositionType = E_CursorPositionType.PositionByLeftClick;
                        break;

                    case E_CursorPositionType.PositionByRightClick:
                    case E_CursorPositionType.DeltaToLeftClick:
                        eCursorPositionType = E_CursorPositionType.PositionByRightClick;
                        break;
                }
            }

            return eCursorPositionType;
        }
        #endregion
        #region カーソル位置単位変換処理
        /// <summary>
        /// カーソル位置の単位を変換して表示する。
        /// </summary>
        /// <param name="oClickPoint"></param>
        /// <param name="oCursorOriginPoint"></param>
        /// <returns>単位変換したカーソル位置情報</returns>
        internal override List<string> ConvertCursorPositionDisplay(Point2d oClickPoint, Point2d oCursorOriginPoint)
        {
            // Returns two strings, horizontal then vertical, each converted with the unit for its
            // value type.
            var oConvertCursorPosition = new List<string>();

            // The delta is set from X and Z only.
            var oDelta = new Point2d();
            oDelta.X = oClickPoint.X - oCursorOriginPoint.X;
            oDelta.Z = oClickPoint.Z - oCursorOriginPoint.Z;

            switch (GetCursorPositionDisplayMode())
            {
                // Left-click position shows X in radius units and Z in Z-axis units. The
                // right-click modes show A and R in T-axis and H-amp units.
                case E_CursorPositionType.PositionByLeftClick:
                    oConvertCursorPosition.Add(UnitChange.UnitManager.UnitChange(UnitManager.E_ValueType.Radius).ToSystemString(oClickPoint.X));
                    oConvertCursorPosition.Add(UnitChange.UnitManager.UnitChange(UnitManager.E_ValueType.Z_Axis).ToSystemString(oClickPoint.Z));
                    break;

                case E_CursorPositionType.PositionByRightClick:
                    oConvertCursorPosition.Add(UnitChange.UnitManager.UnitChange(UnitManager.E_ValueType.T_Axis).ToSystemString(oClickPoint.A));
                    oConvertCursorPosition.Add(UnitChange.UnitManager.UnitChange(UnitManager.E_ValueType.H_Amp).ToSystemString(oClickPoint.R));
                    break;

                case E_CursorPositionType.DeltaToRightClick:
                    oConvertCursorPosition.Add(UnitChange.UnitManager.UnitChange(UnitManager.E_ValueType.Radius).ToSystemString(oDelta.X));
                    oConvertCursorPosition.Add(UnitChange.UnitManager.UnitChange(UnitManager.E_ValueType.Z_Axis).ToSystemString(oDelta.Z));
                    break;

                case E_CursorPositionType.DeltaToLeftClick:
                    oConvertCursorPosition.Add(UnitChange.UnitManager.UnitChange(UnitManager.E_ValueType.T_Axis).ToSystemString(oDelta.A));
                    oConvertCursorPosition.Add(UnitChange.UnitManager.UnitChange(UnitManager.E_ValueType.H_Amp).ToSystemString(oDelta.R));
                    break;

                default:

                    // Reached only with an active origin and a stored mode outside the four known
                    // values, because the inactive path maps every value into them.
                    throw new System.ArgumentException("CursorPositionType illegal");
            }

            return oConvertCursorPosition;
        }
        #endregion
    }
}
