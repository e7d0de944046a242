/*
 * Draws chart figures (labels, points, circles, lines, infinite lines, ellipses and filled areas)
 * onto a DrawManager layer and hit-tests mouse clicks against those same figures. Each draw method
 * picks a layer with LayerFromEnum, scales its width or size with GetWithDpiValue and passes
 * everything to IDrawControl. Each selection test converts the click and the figure into drawing
 * coordinates through DrawManager.DPtoGP or its DrawElementProfiler, then compares distances
 * there. The tolerance is half the line width or size, plus 3 when that width is below 8.
 * RefreshLayer and UpdateLayerFlag collect pending layer flags in meUpdateLayer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Tims.DisposeTool;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.Line.Line;
using Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame {
    /// <summary>
    /// コンタクトアナライザーの座標図を描画するためのコントローラーを提供します。全てのコントローラーの基本クラスです。
	/// </summary>
	public abstract partial class DisplayController : DisposableType, IEventCancellation, IDisplayController, IResultDrawControl, IElementSelectionControl {

		#region 描画機能メソッド (計算からキャンバスへの描画を行うメソッドです。座標変換は行いません。)

		/// <summary>
		/// 図面上に図面ラベルを描画します。
		/// </summary>
		/// <param name="eLayer">描画するレイヤー</param>
		/// <param name="oFixedPoint">図面ラベルで固定する点</param>
		/// <param name="oEndPoint">図面ラベルで固定するもう1点 nullの場合は描画しない</param>
		/// <param name="oBasePoint">図面ラベルの基準点</param>
		/// <param name="sText">表示する文字列</param>
		/// <param name="oColor">線と文字の色</param>
		/// <param name="fLineWidth">線の太さ</param>
		/// <param name="oFont">文字のフォント</param>
		/// <param name="tDrawLine">ラベルから点へ線を引くかどうか</param>
		public void DrawFigureLabel(
			E_TargetLayer eLayer, IRPoint2d oFixedPoint, IRPoint2d oEndPoint, IRPoint2d oBasePoint, string sText, Color oColor, float fLineWidth, Font oFont,
			bool tDrawLine) {

			// Only E_TargetLayer.Selection reaches the selection layer; every other value draws on
			// the result layer.
			IDrawControl oControl = this.LayerFromEnum(eLayer);
			// Only the leader line width is DPI-scaled here; the label text keeps the caller's
			// font size.
			fLineWidth = (float)GetWithDpiValue(fLineWidth);

			// The same adjusted base point is used by IsFigureLabelSelected, so drawing and
			// hit-testing place the label identically.
			IRPoint2d oCheckedAdjustedBase = CheckAdjustBasePoint(oFixedPoint, oBasePoint);

			PointD oFixedGPoint = this.DrawManager.DrawElementProfiler.PointProfile(oFixedPoint);
			PointD oBaseGPoint = this.DrawManager.DrawElementProfiler.PointProfile(oCheckedAdjustedBase);

			// The text anchor follows the side of the fixed point that the base lies on in drawing
			// coordinates. For example, fixed X = 100 and base X = 80 gives RightBottom, so the
			// text extends left, away from the fixed point.
			E_BasePointLocation eLocation = E_BasePointLocation.LeftBottom;
			if (oBaseGPoint.X < oFixedGPoint.X) {
				eLocation = E_BasePointLocation.RightBottom;
			}

			// A working copy in data X/Z that is shifted below by the text interval, so the text
			// sits off the leader line's bend point.
			PointD oBasePoint1 = new PointD(oCheckedAdjustedBase.X, oCheckedAdjustedBase.Z);

			double dxShift, dyShift;
			Vector2d B, E;
			// In polar mode the X interval is treated as degrees and converted to radians, and the
			// Y interval is converted from mm to um. Each is divided by its axis zoom so the
			// on-screen offset stays constant as the zoom changes.
			if (this.FrameContAna.DisplayMode == E_ContAnaCoordinateMode.PolarCoord) {
				dxShift = UnitChangeFunction.DegreeToRadian(this.TextInterval) / this.DrawManager.XDataZoom;
				dyShift = UnitChangeFunction.MMToUM(this.TextInterval) / this.DrawManager.YDataZoom;

				B = new Vector2d(oBasePoint1.ConvertToIRPoint2d,
				                 new Point2d(oBasePoint1.X + dxShift, oBasePoint1.Y + dyShift));
				// E is the interval vector B turned by Plus90; its components give the text
				// offset.
				E = B.Plus90();

				// This branch expects the active controller to be a PolarCoordController, since
				// its Polarity picks the offset sign.
				PolarCoordController oPolar = this.FrameContAna.ActiveController as PolarCoordController;
				switch (oPolar.Polarity) {
					// For R-plus polarities the offset is subtracted, and for R-minus it is added.
					// Here X takes E.Z and Y takes E.X, the reverse of the rectangular branch
					// below.
					case PolarCoordController.E_Polarity.RPlusAPlus:
					case PolarCoordController.E_Polarity.RPlusAMinus:
						oBasePoint1.X -= E.Z;
						oBasePoint1.Y -= E.X;
						break;

					case PolarCoordController.E_Polarity.RMinusAPlus:
					case PolarCoordController.E_Polarity.RMinusAMinus:
						oBasePoint1.X += E.Z;
						oBasePoint1.Y += E.X;
						break;
				}
			} else {
				dxShift = UnitChangeFunction.MMToUM(this.TextInterval) / this.DrawManager.XDataZoom;
				dyShift = UnitChangeFunction.MMToUM(this.TextInterval) / this.DrawManager.YDataZoom;
				Vector2d P = new Vector2d(oBasePoint1.ConvertToIRPoint2d,
				                          new Point2d(oBasePoint1.X + dyShift, oBasePoint1.Y + dxShift));
				Vector2d P1 = P.Plus90();

				// In rectangular mode the turned vector is added with X from P1.X and Y from P1.Z.
				oBasePoint1.X += P1.X;
				oBasePoint1.Y += P1.Z;
			}

			// Rebuilds the font in Point units at its original size; the using block disposes it
			// after drawing.
			using (Font oShapedFont = new Font(oFont.FontFamily, oFont.Size, oFont.Style, GraphicsUnit.Point)) {
				oControl.DrawText(oBasePoint1, eLocation, 0.0d, sText, oColor, oShapedFont, false);

				if (tDrawLine) {
					// Bounds are measured with a DPI-scaled size rounded up. For example, 9 pt at
					// a 1.25 scale gives 11.25, which becomes 12.
					using (Font oDrawFont = new Font(oFont.FontFamily, (float)Math.Ceiling(this.GetWithDpiValue(oFont.Size)), oFont.Style, GraphicsUnit.Point)) {
						TextBounds oBounds = this.GetViewOrderedTextBounds(oCheckedAdjustedBase, eLocation, sText, oDrawFont);

						ArrowCup eArrow;
						// The arrowhead is dropped when the fixed point lies inside the text box
						// widened by 10 on every side, because an arrow there would point into the
						// text.
						if (oFixedGPoint.X > oBounds.LeftTop.X - 10.0d
						    && oFixedGPoint.X < oBounds.RightTop.X + 10.0d
						    && oFixedGPoint.Y > oBounds.LeftTop.Y - 10.0d
						    && oFixedGPoint.Y < oBounds.LeftBottom.Y + 10.0d) {

							eArrow = ArrowCup.NonArrow;
						} else {
							eArrow = ArrowCup.ToShape;
						}

						Point2d oLineEndGPoint;
						// The leader ends at the text's far bottom corner: the right corner when
						// the text grows right from a LeftBottom anchor, the left corner
						// otherwise. GPtoDP maps that corner back to data coordinates for
						// DrawLine.
						if (eLocation == E_BasePointLocation.LeftBottom) {
							PointD oEndGPoint = this.DrawManager.GPtoDP(oBounds.RightBottom);
							oLineEndGPoint = new Point2d(oEndGPoint.X, oEndGPoint.Y);
						} else {
							PointD oEndGPoint = this.DrawManager.GPtoDP(oBounds.LeftBottom);
							oLineEndGPoint = new Point2d(oEndGPoint.X, oEndGPoint.Y);
						}

						// Draws a bent leader from the fixed point through the adjusted base point
						// to the text corner.
						oControl.DrawLine(oFixedPoint, oCheckedAdjustedBase, oLineEndGPoint, oColor, fLineWidth, DashStyle.Solid, eArrow);

						// A second fixed point gets its own bend point, adjusted against it with
						// the same base. Its leader joins the same text corner, and its arrow
						// follows the same widened-box rule.
						if (oEndPoint != null) {
							IRPoint2d oEndBasePoint = CheckAdjustBasePoint(oEndPoint, oBasePoint);
							PointD oEndGPoint = this.DrawManager.DrawElementProfiler.PointProfile(oEndPoint);
							ArrowCup eEndArrow;
							if ((oEndGPoint.X > oBounds.LeftTop.X - 10.0d)
							    && (oEndGPoint.X < oBounds.RightTop.X + 10.0d)
							    && (oEndGPoint.Y > oBounds.LeftTop.Y - 10.0d)
							    && (oEndGPoint.Y < oBounds.LeftBottom.Y + 10.0d)) {
								eEndArrow = ArrowCup.NonArrow;
							} else {
								eEndArrow = ArrowCup.ToShape;
							}

							oControl.DrawLine(oEndPoint, oEndBasePoint, oLineEndGPoint, oColor, fLineWidth, DashStyle.Solid,
								eEndArrow);
						}
					}
				}
			}

		}

		/// <summary>
		/// 指定した座標が画面上に描かれている図面ラベルかどうかを取得します。
		/// </summary>
		/// <param name="oClickPoint">クリックした位置</param>
		/// <param name="oBasePoint">図面ラベルの基準点</param>
		/// <param name="oFixedPoint">図面ラベルの固定点</param>
		/// <param name="sText">固定する文字列</param>
		/// <param name="fLineWidth">線の太さ</param>
		/// <param name="oFont">フォント</param>
		/// <param name="tIsLineVisible">線が描画されている場合は true, それ以外の場合は false</param>
		/// <returns></returns>
		public bool IsFigureLabelSelected(IRPoint2d oClickPoint, IRPoint2d oBasePoint, IRPoint2d oFixedPoint, string sText, float fLineWidth, Font oFont, bool tIsLineVisible) {
			// Passes a null end point, so only the single-leader label is tested.
			return IsFigureLabelSelected(oClickPoint, oBasePoint, oFixedPoint, null, sText, fLineWidth, oFont, tIsLineVisible);
		}
		
		/// <summary>
		/// 指定した座標が画面上に描かれている図面ラベルかどうかを取得します。
		/// </summary>
		/// <param name="oClickPoint">クリックした位置</param>
		/// <param name="oBasePoint">図面ラベルの基準点</param>
		/// <param name="oFixedPoint">図面ラベルの固定点</param>
		/// <param name="oEndPoint">図面ラベルの固定点(これも)</param>
		/// <param name="sText">固定する文字列</param>
		/// <param name="fLineWidth">線の太さ</param>
		/// <param name="oFont">フォント</param>
		/// <param name="tIsLineVisible">線が描画されている場合は true, それ以外の場合は false</param>
		/// <returns></returns>
		public bool IsFigureLabelSelected(IRPoint2d oClickPoint, IRPoint2d oBasePoint, IRPoint2d oFixedPoint, IRPoint2d oEndPoint, string sText, float fLineWidth,
		                                  Font oFont, bool tIsLineVisible) {

			// This placement logic repeats DrawFigureLabel and must stay in step with it, or
			// clicks will miss the drawn label.
			IRPoint2d oCheckedAdjustedBase = CheckAdjustBasePoint(oFixedPoint, oBasePoint);


			PointD oFixedGPoint = this.DrawManager.DrawElementProfiler.PointProfile(oFixedPoint);
			PointD oBaseGPoint = this.DrawManager.DrawElementProfiler.PointProfile(oCheckedAdjustedBase);

			E_BasePointLocation eLocation = E_BasePointLocation.LeftBottom;
			if (oBaseGPoint.X < oFixedGPoint.X) {
				eLocation = E_BasePointLocation.RightBottom;
			}

			bool tIsSelected = false;
			// The text box is tested first at angle 0, and a hit there returns at once without
			// testing the leader lines.
			tIsSelected = this.IsDLineTextSelected(oClickPoint, oCheckedAdjustedBase, eLocation, new Angle2d(0.0d), sText, oFont);

			if (tIsSelected) {
				return tIsSelected;
			}

			// Leader segments are tested only when they are drawn, in the same order as the
			// polyline: fixed to base, then base to text corner. With an end point, the segments
			// end to end-base and end-base to text corner follow.
			if (tIsLineVisible) {
				if (this.IsFigureLineSelected(oClickPoint, oFixedPoint, oCheckedAdjustedBase, fLineWidth)) {
					return true;
				}

				// These bounds are measured with the font exactly as passed, unlike the DPI-scaled
				// font used while drawing.
				TextBounds oBounds = GetViewOrderedTextBounds(oCheckedAdjustedBase, eLocation, sText, oFont);
				Point2d oLineEndGPoint;
				if (eLocation == E_BasePointLocation.LeftBottom) {
					PointD oEndGPoint = this.DrawManager.GPtoDP(oBounds.RightBottom);
					oLineEndGPoint = new Point2d(oEndGPoint.X, oEndGPoint.Y);
				} else {
					PointD oEndGPoint = this.DrawManager.GPtoDP(oBounds.LeftBottom);
					oLineEndGPoint = new Point2d(oEndGPoint.X, oEndGPoint.Y);
				}

				if (this.IsFigureLineSelected(oClickPoint, oCheckedAdjustedBase, oLineEndGPoint, fLineWidth)) {
					return true;
				}

				if (oEndPoint != null) {
					IRPoint2d oEndBasePoint = CheckAdjustBasePoint(oEndPoint, oBasePoint);
					
					if (this.IsFigureLineSelected(oClickPoint, oEndPoint, oEndBasePoint, fLineWidth)) {
						return true;
					}

					if (this.IsFigureLineSelected(oClickPoint, oEndBasePoint, oLineEndGPoint, fLineWidth)) {
						return true;
					}

				}
			}
			return false;
		}

		/// <summary>
		/// 指定した座標が画面上に描かれている点かどうかを取得します。
		/// </summary>
		/// <param name="oClickPoint">クリックした座標</param>
		/// <param name="oPoint">対象とする点</param>
		/// <param name="fDrawSize">点のサイズ</param>
		/// <returns></returns>
		public bool IsFigurePointSelected(IRPoint2d oClickPoint, IRPoint2d oPoint, float fDrawSize) {
			// The point's drawn position in drawing coordinates, compared against the converted
			// click below.
			PointD oGPoint = this.DrawManager.DrawElementProfiler.PointProfile(oPoint);
			
			// Small points get extra slack. Size 4 gives a radius of 2 + 3 = 5, while size 10
			// gives 5 with no extra.
			double dRadius = fDrawSize / 2.0f;
			if (fDrawSize < 8.0f) {
				dRadius += 3.0d;
			}
			
			return IsFigurePointDistanceLessWhen(DPtoGP(oClickPoint), oGPoint, dRadius);
		}

		/// <summary>
		/// 図面上で点を描画します。
		/// </summary>
		/// <param name="eLayer">描画するレイヤー</param>
		/// <param name="oPoint">描画位置</param>
		/// <param name="oColor">点の色</param>
		/// <param name="fSize">点の大きさ</param>
		public void DrawFigurePoint(E_TargetLayer eLayer, IRPoint2d oPoint, Color oColor, float fSize) {
			IDrawControl oControl = this.LayerFromEnum(eLayer);
			
			// The point size is DPI-scaled; the position stays in data coordinates for the control
			// to map.
			fSize = (float)this.GetWithDpiValue(fSize);
			
			oControl.DrawPoint(oPoint, oColor, fSize);
		}

		/// <summary>
		/// 図面上で円弧を描画します。
		/// </summary>
		/// <param name="eLayer">描画するレイヤー</param>
		/// <param name="oCenter">中心点</param>
		/// <param name="dRadius">半径</param>
		/// <param name="oLineColor">描画する線の色</param>
		/// <param name="fLineWidth">線の太さ</param>
		/// <param name="eDashStyle">線の描画スタイル</param>
		public void DrawFigureCircle(E_TargetLayer eLayer, IRPoint2d oCenter, double dRadius, Color oLineColor, float fLineWidth,
		                             DashStyle eDashStyle) {
			IDrawControl oControl = this.LayerFromEnum(eLayer);
			
			// Only the stroke width is scaled; dRadius stays in data units.
			fLineWidth = (float)this.GetWithDpiValue(fLineWidth);
			
			oControl.DrawCircle(oCenter, dRadius, oLineColor, fLineWidth, eDashStyle);
		}
		
		/// <summary>
		/// 指定した座標が画面上の円弧の上かどうかを取得します。
		/// </summary>
		/// <param name="oClickPoint">クリックした位置</param>
		/// <param name="oCenter">円弧の中心点</param>
		/// <param name="dRadius">円弧の半径</param>
		/// <param name="fLineWidth">円弧の線の太さ</param>
		/// <returns></returns>
		public bool IsFigureCircleSelected(IRPoint2d oClickPoint, IRPoint2d oCenter, double dRadius, float fLineWidth) {
			
			// Click tolerance in drawing units: half the width, plus 3 below width 8.
			float fSize = fLineWidth / 2.0f;
			if (fLineWidth < 8.0f) {
				fSize += 3.0f;
			}

			// With unequal axis zooms a circle is drawn as an axis-aligned ellipse, so the hit
			// test switches to ellipse geometry.
			if (this.DrawManager.XDataZoom != this.DrawManager.YDataZoom) {
				// X方向、Y方向の縮尺が異なる
				
				PointD oCenterAdjusted = DPtoGP(oCenter);
				// The points are moved so the ellipse centre is the origin. OnX and OnY give the
				// drawn semi-axis lengths along X and Y.
				PointD oClickAdjusted = DPtoGP(oClickPoint);

				PointD oOnXPoint = DPtoGP(new Point2d(oCenter.X + dRadius, oCenter.Z));
				PointD oOnYPoint = DPtoGP(new Point2d(oCenter.X, oCenter.Z + dRadius));
				
				double dTheta = 0.0d;
				
				oClickAdjusted.X -= oCenterAdjusted.X;
				oClickAdjusted.Y -= oCenterAdjusted.Y;
				oOnXPoint.X -= oCenterAdjusted.X;
				oOnXPoint.Y -= oCenterAdjusted.Y;
				oOnYPoint.X -= oCenterAdjusted.X;
				oOnYPoint.Y -= oCenterAdjusted.Y;
				
				double dA, dB, dDistance;
				PointD oPoint1, oPoint2;
				// dA is the longer semi-axis and dB the shorter. dDistance = sqrt(a² − b²) is the
				// focal distance, so the foci lie on the longer axis. For example, a = 5 and b = 3
				// place the foci at ±4. dTheta turns the ellipse by π/2 when the longer axis is
				// vertical.
				if (this.DrawManager.XDataZoom > this.DrawManager.YDataZoom) {
					dA = Math.Abs(oOnXPoint.X);
					dB = Math.Abs(oOnYPoint.Y);
					dDistance = Math.Sqrt(dA * dA - dB * dB);
					oPoint1 = new PointD(dDistance, 0.0d);
					oPoint2 = new PointD(-dDistance, 0.0d);
				} else {
					dB = Math.Abs(oOnXPoint.X);
					dA = Math.Abs(oOnYPoint.Y);
					dTheta = Math.PI / 2.0d;
					dDistance = Math.Sqrt(dA * dA - dB * dB);
					oPoint1 = new PointD(0.0d, dDistance);
					oPoint2 = new PointD(0.0d, -dDistance);
				}

				// Adding the unit vectors from the click toward both foci gives the bisector of
				// the focal angle, the normal of the confocal ellipse through the click. A line
				// along it meets the drawn ellipse near the point closest to the click.
				IRPoint2d oP1Vector = oClickAdjusted.ConvertToIRPoint2d;
				Vector2d oV1 = new Vector2d(oPoint1.X - oP1Vector.X, oPoint1.Y - oP1Vector.Z);
				Vector2d oV2 = new Vector2d(oPoint2.X - oP1Vector.X, oPoint2.Y - oP1Vector.Z);
				oV1.Normalize();
				oV2.Normalize();
				oV1.Add(oV2);
				oV1.Normalize();
				
				double dRad = oV1.Angle();
				
				IRLine2d oLine = new Line2d(oP1Vector, new Angle2d(dRad));
				
				// dDistance / dA is the eccentricity c/a of the drawn ellipse, which is centred at
				// the origin.
				IREllipse2d oRect = new Ellipse2d(new Point2d(), new Angle2d(dTheta), dA, dB, dDistance / dA);

				List<Point2d> oPointArray;

				// A failed intersection counts as no hit rather than an error.
				try {
					oPointArray = CrossPoint_LineEllipse.Calc(oLine, oRect);
				} catch (TimsCalcException) {
					return false;
				}
				
				// A hit needs any intersection closer than the tolerance to the click, measured in
				// drawing units.
				foreach (var item in oPointArray) {
					if (item.Distance(oP1Vector) < fSize) {
						return true;
					}
				}
			} else {
				// x, yの縮尺が１:１のとき
				
				Vector2d oDistanceVector = new Vector2d(oCenter, oClickPoint);
				// Any TimsCalcException from normalising or scaling, for example a zero-length
				// vector, returns false.
				try {
					oDistanceVector.Normalize();
					oDistanceVector.Scale(dRadius);
					Point2d oOnCirclePoint = new Point2d(oCenter.X + oDistanceVector.X, oCenter.Z + oDistanceVector.Z);
					if (IsFigurePointDistanceLessWhen(DPtoGP(oClickPoint), DPtoGP(oOnCirclePoint), fSize)) {
						return true;
					}
				} catch (TimsCalcException) {
					return false;
				}
			}
			return false;
		}
		
		/// <summary>
		/// 図面上で直線を描画します。
		/// </summary>
		/// <param name="eLayer">描画するレイヤー</param>
		/// <param name="oStartPoint">開始点</param>
		/// <param name="oEndPoint">終了点</param>
		/// <param name="oColor">線の色</param>
		/// <param name="fLineWidth">線の太さ</param>
		/// <param name="eDashStyle">線の描画パターン</param>
		/// <param name="eArrowCup"></param>
		public void DrawFigureLine(E_TargetLayer eLayer, IRPoint2d oStartPoint, IRPoint2d oEndPoint, Color oColor, float fLineWidth,
		                           DashStyle eDashStyle, ArrowCup eArrowCup) {
			IDrawControl oControl = this.LayerFromEnum(eLayer);

			// Width is DPI-scaled; endpoints and arrow style pass through unchanged.
			fLineWidth = (float)this.GetWithDpiValue(fLineWidth);

			oControl.DrawLine(oStartPoint, oEndPoint, oColor, fLineWidth, eDashStyle, eArrowCup);
		}
		
		/// <summary>
		/// 指定した座標が画面上の直線の上かどうかを取得します。
		/// </summary>
		/// <param name="oClickPoint">クリック位置</param>
		/// <param name="oStartPoint">線の開始点</param>
		/// <param name="oEndPoint">線の終了点</param>
		/// <param name="fLineWidth">線の太さ</param>
		/// <returns></returns>
		public bool IsFigureLineSelected(IRPoint2d oClickPoint, IRPoint2d oStartPoint, IRPoint2d oEndPoint, float fLineWidth) {

			// The click and the profiled line points are both in drawing coordinates from here on.
			PointD oGClickP = this.DrawManager.DPtoGP(oClickPoint);

			// 線の描画情報を取得
			PointD[] GLinePoints = this.DrawManager.DrawElementProfiler.LineProfile(oStartPoint, oEndPoint);
			
			// A null profile means the profiler produced nothing to draw, so there is nothing to
			// hit.
			if (GLinePoints == null) {
				return false;
			}
			
			// Tolerance rule: half the width, plus 3 for widths below 8.
			float fShift = fLineWidth / 2.0f;
			if (fLineWidth < 8.0f) {
				fShift += 3.0f;
			}
			
			// Clicks near either endpoint count as hits first, which also covers the rounded ends
			// the band test below excludes.
			if (this.IsFigurePointDistanceLessWhen(GLinePoints[0], oGClickP, fShift)) {
				return true;
			}
			
			if (this.IsFigurePointDistanceLessWhen(GLinePoints[1], oGClickP, fShift)) {
				return true;
			}
			
			// A zero-length segment has no direction for the local axis, so only the endpoint
			// tests above apply.
			if (GLinePoints[0].X - GLinePoints[1].X == 0.0d && GLinePoints[0].Y - GLinePoints[1].Y == 0.0d) {
				return false;
			}
			
			// The click is moved into a frame with its origin at the start and X along the
			// segment. It hits when 0 < x < length and |z| ≤ tolerance. For example, segment
			// (0,0)–(10,0), click (4,2) and tolerance 5 give a hit.
			Vector2d oVector = new Vector2d(GLinePoints[1].X - GLinePoints[0].X, GLinePoints[1].Y - GLinePoints[0].Y);
			double dLength = oVector.Length();
			Coord2dInfo oCoodInfo = new Coord2dInfo(new Point2d(GLinePoints[0].X, GLinePoints[0].Y), oVector);
			Point2d oClicPointCandC1 = Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData.PointArray_PointArray
			                                    .CalcCreateC1toC2(oCoodInfo, new Point2d(oGClickP.X, oGClickP.Y));
			if (oClicPointCandC1.X > 0.0d && oClicPointCandC1.X < dLength && Math.Abs(oClicPointCandC1.Z) <= fShift) {
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Moves the start and end inward along the segment by the given shifts, then hit-tests the
		/// shortened segment with the overload above.
		/// </summary>
		public bool IsFigureLineSelected(IRPoint2d oClickPoint, IRTuple2d oStartPoint, double dStartShift, IRTuple2d oEndPoint, double dEndShift, float fLineWidth) {

			// Copies the tuples so the shifts below change only these working points, not the
			// caller's values.
			Point2d oModStartPoint = new Point2d(oStartPoint.X, oStartPoint.Z);
			Point2d oModEndPoint = new Point2d(oEndPoint.X, oEndPoint.Z);
			
			Vector2d oVector = new Vector2d(oEndPoint.X - oStartPoint.X, oEndPoint.Z - oStartPoint.Z);
			
			if (dStartShift != 0.0d) {
				oVector.Scale(dStartShift);
				oModStartPoint.X = oStartPoint.X + oVector.X;
				oModStartPoint.Z = oStartPoint.Z + oVector.Z;
				oVector.Normalize();
			}
			
			if (dEndShift != 0.0d) {
				oVector.Scale(dEndShift);
				oModEndPoint.X = oEndPoint.X - oVector.X;
				oModEndPoint.Z = oEndPoint.Z - oVector.Z;
			}
			
			if (this.IsFigureLineSelected(oClickPoint, oModStartPoint, oModEndPoint, fLineWidth)) {
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// 図面上に無限直線を描画します。
		/// </summary>
		/// <param name="eLayer">描画するレイヤー</param>
		/// <param name="oBasePoint">通過するべーす地点</param>
		/// <param name="oAngle">角度</param>
		/// <param name="oColor">描画する線の色</param>
		/// <param name="fLineWidth">線の太さ</param>
		/// <param name="eDashStyle">線の描画スタイル</param>
		public void DrawFigureInfiniteLine(E_TargetLayer eLayer, IRPoint2d oBasePoint, IRAngle2d oAngle, Color oColor,
		                                   float fLineWidth, DashStyle eDashStyle) {
			IDrawControl oControl = this.LayerFromEnum(eLayer);

			// Width is DPI-scaled; the control extends the line across the view.
			fLineWidth = (float)this.GetWithDpiValue(fLineWidth);

			oControl.DrawInfiniteLine(oBasePoint, oAngle, oColor, fLineWidth, eDashStyle);
		}

		/// <summary>
		/// 指定した座標が画面上の無限直線の上かどうかを取得します。
		/// </summary>
		/// <param name="oClickPoint">クリック位置</param>
		/// <param name="oLine">直線</param>
		/// <param name="fLineWidth">線の太さ</param>
		/// <returns></returns>
		public bool IsFigureInfiniteLineSelected(IRPoint2d oClickPoint, IRLine2d oLine, float fLineWidth) {

			// The profiler gives two drawing-coordinate points for the visible part of the line;
			// null means none is drawn.
			PointD[] GLinePoints = DrawManager.DrawElementProfiler.InfiniteLineProfile(oLine.BasePoint, oLine.Angle);

			PointD GClickP = DrawManager.DPtoGP(new PointD(oClickPoint));
			
			if (GLinePoints == null) {
				return false;
			}

			// Same tolerance rule as the other line tests.
			double dShift = fLineWidth / 2.0f;
			if (fLineWidth < 8.0f) {
				dShift += 3.0d;
			}

			// Endpoints of the visible part are tested before the band check.
			if (IsFigurePointDistanceLessWhen(GLinePoints[0], GClickP, dShift)) {
				return true;
			}

			if (IsFigurePointDistanceLessWhen(GLinePoints[1], GClickP, dShift)) {
				return true;
			}
			
			// A line through both profiled points in drawing coordinates. LineSigmaValueCheck with
			// the tolerance decides the final hit.
			Line2d oLineForShift = new Line2d(new Point2d(GLinePoints[0].X, GLinePoints[0].Y), new Vector2d(GLinePoints[1].X - GLinePoints[0].X, GLinePoints[1].Y - GLinePoints[0].Y));
			
			LineSigmaValueCheck oLineSigma = new LineSigmaValueCheck(dShift, oLineForShift);

			return oLineSigma.IsInJudge(GClickP.X, GClickP.Y);
		}
		
		/// <summary>
		/// 図面上に楕円を描画します。
		/// </summary>
		/// <param name="eLayer">描画するレイヤー</param>
		/// <param name="oCenter">中心点</param>
		/// <param name="dLongRadius">長径の半径</param>
		/// <param name="dShortRadius">短径の半径</param>
		/// <param name="oAngle">長径の角度</param>
		/// <param name="oColor">描画する線の色</param>
		/// <param name="fLineWidth">線の太さ</param>
		/// <param name="eDashStyle">線の描画スタイル</param>
		public void DrawFigureEllipse(E_TargetLayer eLayer, IRPoint2d oCenter, double dLongRadius, double dShortRadius,
		                              IRAngle2d oAngle, Color oColor, float fLineWidth, DashStyle eDashStyle) {
			IDrawControl oControl = this.LayerFromEnum(eLayer);

			// Width is scaled; radii and angle stay in data units.
			fLineWidth = (float)this.GetWithDpiValue(fLineWidth);

			oControl.DrawEllipse(oCenter, dLongRadius, dShortRadius, oAngle.Angle, oColor, fLineWidth, eDashStyle);
		}
		
		/// <summary>
		/// 指定した座標が画面上の楕円の上かどうかを取得します。
		/// </summary>
		/// <param name="oClickPoint">クリックした位置</param>
		/// <param name="oEllipse">楕円</param>
		/// <param name="fLineWidth">楕円の線の太さ</param>
		/// <returns></returns>
		public bool IsFigureEllipseSelected(IRPoint2d oClickPoint, IREllipse2d oEllipse, float fLineWidth) {

			// Tolerance: half the width, plus 3 below width 8.
			double dShift = fLineWidth / 2.0f;
			if (fLineWidth < 8.0f) {
				dShift += 3.0f;
			}

			Line2d oLine;
			try {
				// A line from the centre through the click; if it cannot be built, for example
				// when the click is on the centre, there is no hit.
				oLine = Line_PointPoint.Calc(oEllipse.CenterPoint, oClickPoint);
			} catch (TimsCalcException) {
				return false;
			}

			List<Point2d> oPointList = new List<Point2d>();
			try {
				// The radial line crosses the ellipse on both sides of the centre. Each crossing
				// is compared with the click in drawing units, so the tolerance is measured along
				// the radius, not perpendicular to the curve.
				oPointList = CrossPoint_LineEllipse.Calc(oLine, oEllipse);
			} catch (TimsCalcException) {
				return false;
			}
			
			foreach (IRPoint2d item in oPointList) {
				PointD GClickP = DPtoGP(oClickPoint);
				PointD GP = DPtoGP(item);
				if (IsFigurePointDistanceLessWhen(GClickP, GP, dShift)) {
					return true;
				}
			}

			return false;
		}
		
		/// <summary>
		/// 図面上に不規則領域を描画します。
		/// </summary>
		/// <param name="eLayer">描画するレイヤー</param>
		/// <param name="oPoints">開始時の座標情報</param>
		/// <param name="iBaseIndex">基準点となる配列の位置</param>
		/// <param name="oCircle">内側を繰り取る円</param>
		/// <param name="tIsCW"></param>
		/// <param name="oColor">背景色</param>
		/// <param name="eStyle">影の描画スタイル</param>
		public void DrawFigureArea(E_TargetLayer eLayer, IRPointArray2d oPoints, int iBaseIndex, IRCircle2d oCircle, bool tIsCW,
		                           Color oColor, HatchStyle eStyle) {
			IDrawControl oControl = this.LayerFromEnum(eLayer);

			// No DPI scaling applies, since a fill has no stroke width.
			oControl.FillArea(oPoints, iBaseIndex, oCircle, tIsCW, oColor, eStyle);
		}
		
		/// <summary>
		/// 指定した座標が画面上の不規則領域の上かどうかを取得します。
		/// </summary>
		/// <param name="oClickPoint">クリックした位置</param>
		/// <param name="oPoints">不規則図形の座標情報</param>
		/// <param name="iBaseIndex">基準となる配列の位置(リストの初期位置)</param>
		/// <param name="oCircle">不規則図形の中の繰り取る円</param>
		/// <param name="tIsCW">指定された配列に沿って座標が描かれている場合は true, 逆の場合は false</param>
		/// <returns></returns>
		public bool IsFigureAreaSelected(IRPoint2d oClickPoint, IRPointArray2d oPoints, int iBaseIndex, IRCircle2d oCircle, bool tIsCW) {
			bool tResult;
			
			PointD GClickP = DrawManager.DPtoGP(oClickPoint);
			
			// The profiler builds the same region the fill uses. The click hits only if it lies
			// inside that region, and the region is disposed once tested.
			Region oRegion = this.DrawManager.DrawElementProfiler.AreaProfile(oPoints, iBaseIndex, oCircle, tIsCW);
			tResult = oRegion.IsVisible(GClickP.ConvertToPointF);
			oRegion.Dispose();

			return tResult;
		}
		
		/// <summary>
		/// 図面上に直線に挟まれた領域を描画します。
		/// </summary>
		/// <param name="eLayer">描画するレイヤー</param>
		/// <param name="oPoints">開始時の座標情報</param>
		/// <param name="iBaseIndex">基準点となる配列の位置</param>
		/// <param name="oLine">内側を繰り取る直線</param>
		/// <param name="oColor">背景色</param>
		/// <param name="eStyle">影の描画スタイル</param>
		public void DrawFigureArea(E_TargetLayer eLayer, IRPointArray2d oPoints, int iBaseIndex, IRLine2d oLine, Color oColor,
		                           HatchStyle eStyle) {
			IDrawControl oControl = this.LayerFromEnum(eLayer);

			// Same as the circle variant, but the area is cut by a line instead of a circle.
			oControl.FillArea(oPoints, iBaseIndex, oLine, oColor, eStyle);
		}

		#endregion

		#region 共通描画機能メソッド
        
		/// <summary>
		/// 2点間の距離が指定した距離未満かどうかを取得します。
		/// </summary>
		/// <param name="oPoint1">対象点１</param>
		/// <param name="oPoint2">対象点２</param>
		/// <param name="dDistance">ポイント間の距離</param>
		/// <returns>oPoint1とoPoint2が距離dDistance未満の場合にTRUE</returns>
		private bool IsFigurePointDistanceLessWhen(PointD oPoint1, PointD oPoint2, double dDistance) {
			// Squared distances avoid a square root. The test is strict, so a point exactly at
			// dDistance is not a hit.
			if ((oPoint1.X - oPoint2.X) * (oPoint1.X - oPoint2.X) + (oPoint1.Y - oPoint2.Y) * (oPoint1.Y - oPoint2.Y) < dDistance * dDistance) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// E_TargetLayerから、DrawControlインスタンスを取得する。
		/// </summary>
		/// <param name="eLayer"></param>
		/// <returns></returns>
		protected IDrawControl LayerFromEnum(E_TargetLayer eLayer) {
			// Any layer value other than Selection, including ones added later, maps to the result
			// layer.
			switch (eLayer) {
					
				case E_TargetLayer.Selection:
					return this.DrawManager.SelectionLayer;
					
				default:
					return this.DrawManager.ResultLayer;
					
			}
		}

		/// <summary>
		/// 図面描画を更新するために各レイヤー及び各表示を更新します。
		/// </summary>
		/// <param name="eFlag"></param>
		public void RefreshLayer(E_LayerDrawFlag eFlag) {
			// The flags are merged first so that ChangeImageUpdate sees the layers that need
			// redrawing.
			this.UpdateLayerFlag(eFlag);
			this.ChangeImageUpdate();
		}

		/// <summary>
		/// 更新するレイヤーのフラグを追加します。
		/// </summary>
		/// <param name="eFlag"></param>
		public void UpdateLayerFlag(E_LayerDrawFlag eFlag) {
			// Flags are OR-ed in, so repeated calls add layers and never clear one; duplicates
			// have no extra effect.
			this.meUpdateLayer |= eFlag;
		}
		#endregion
	}
}
