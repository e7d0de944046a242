/*
 * Draws a text label beside an arc, tests clicks against labelled arcs and lines, and draws a
 * polar grid of concentric circles and radial lines with their scale labels. RectGridDraw is the
 * entry point: it draws the rectangular grid and its scales and, when the polar flag is set, calls
 * DrawEmissionGrid. DrawEmissionGrid runs DrawGridCircle and then DrawGridAngle over the current
 * view. These fill moEmissionRadiusDrawValues and moAngleDrawValues, which map each labelled
 * radius or angle to a screen point. PolarTypeScaleDraw reads both maps, draws the labels on the
 * info layer and clears them, so it has to run after the grid has been drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.RectGrid;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Calc2d.Calc.Common.MaxMinAve;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    /// 各アプリケーションのイベントコントローラーが継承する基底クラス
    /// </summary>
    public abstract partial class DisplayController : DisposableType, IEventCancellation, IDisplayController, IResultDrawControl, IElementSelectionControl
    {
        /// <summary>
        /// テキスト付円弧描画
        /// </summary>
        /// <param name="oCanvas">描画先</param>
        /// <param name="oCenterPoint">中心座標</param>
        /// <param name="oArcPoint">円弧上の点</param>
        /// <param name="oStartAngle">始点角度</param>
        /// <param name="oEndAngle">終点角度</param>
        /// <param name="oColor">描画色</param>
        /// <param name="oTextColor">文字色</param>
        /// <param name="fLineWidth">線幅</param>
        /// <param name="sText">文字列</param>
        /// <param name="oFont">フォント</param>
        /// <returns>描画した情報</returns>
        private TextArc DrawTextArc(IDrawControl oCanvas, IRPoint2d oCenterPoint, IRPoint2d oArcPoint, IRAngle2d oStartAngle, IRAngle2d oEndAngle,
                                  Color oColor, Color oTextColor, float fLineWidth, string sText, Font oFont)
        {
            // Every one of the four branches below assigns this, so it is always set before it is
            // returned.
            Arc LastDrawItem;

            // The direction from the centre to oArcPoint decides where the arc segment ends and
            // where the label sits.
            var oVector = new Vector2d(oCenterPoint, oArcPoint);
            var oAngle = new Angle2d(oVector.Angle());
            oAngle.Normal360();

            // These are signed angles from the point's direction to the start bound and to the end
            // bound, and their signs are used below.
            double TextArcAngle1 = oAngle.DirectionCosine().Angle(oStartAngle.DirectionCosine());
            double TextArcAngle2 = oAngle.DirectionCosine().Angle(oEndAngle.DirectionCosine());
            // The arc is drawn only between the point's direction and whichever bound is closer in
            // absolute angle, not over the whole start-to-end range.
            if (Math.Abs(TextArcAngle1) < Math.Abs(TextArcAngle2))
            {
                // The sign decides the argument order, so the arc always runs from the lower angle
                // to the higher one, whichever side of the bound the point lies on.
                if (TextArcAngle1 < 0)
                {
                    LastDrawItem = oCanvas.DrawViewBasedArc(oCenterPoint, oArcPoint, oStartAngle.Angle, oAngle.Angle, oColor, fLineWidth, DashStyle.Solid);
                }
                else
                {
                    LastDrawItem = oCanvas.DrawViewBasedArc(oCenterPoint, oArcPoint, oAngle.Angle, oStartAngle.Angle, oColor, fLineWidth, DashStyle.Solid);
                }
            }
            else
            {
                // This is the same ordering rule as the start-bound case, applied to the end
                // bound.
                if (TextArcAngle2 > 0)
                {
                    LastDrawItem = oCanvas.DrawViewBasedArc(oCenterPoint, oArcPoint, oAngle.Angle, oEndAngle.Angle, oColor, fLineWidth, DashStyle.Solid);
                }
                else
                {
                    LastDrawItem = oCanvas.DrawViewBasedArc(oCenterPoint, oArcPoint, oEndAngle.Angle, oAngle.Angle, oColor, fLineWidth, DashStyle.Solid);
                }
            }

            double dTextMoveWidth = 0;
            double dTextMoveHeight = 0;

            // A throwaway Graphics on the canvas image is used only to measure the text, and it is
            // disposed when the block ends.
            using (Graphics oGraphics = Graphics.FromImage(oCanvas.Image))
            {
                // 描画する文字列の縦横のピクセルサイズを、(x0, y0, x1, y1 座標値と同じ単位に変換する。
                Rectangle oPixelRange = new Rectangle();
                oPixelRange.Size = Size.Ceiling(oGraphics.MeasureString(sText, oFont));
                // The height is replaced by the font's line height, so the vertical offset does
                // not depend on which glyphs are in sText.
                oPixelRange.Height = (int)Math.Ceiling(oFont.GetHeight(oGraphics));

                // 縦横のピクセルでのテキストサイズを的確なサイズに変換する。
                dTextMoveWidth = GetWithDpiValue(UnitChangeFunction.PixeltoMM(oPixelRange.Width, mfDpi)); // ミリメートルに変換
                dTextMoveHeight = GetWithDpiValue(UnitChangeFunction.PixeltoMM(oPixelRange.Height, mfDpi)); // ミリメートルに変換

                // テキストサイズをズームで調整する。
                dTextMoveWidth = UnitChangeFunction.MMToUM(dTextMoveWidth) / DrawManager.XDataZoom;  // UMに変換
                dTextMoveHeight = UnitChangeFunction.MMToUM(dTextMoveHeight) / DrawManager.YDataZoom;  // UMに変換
            }

            // 円弧を構成する 2 軸の描画サイズに合わせて、10pix とした移動量を算出する
            double dTextMove = GetWithDpiValue(UnitChangeFunction.PixeltoMM(10, mfDpi)); // ミリメートルに変換
            // The fixed 10-pixel gap between the arc and the label goes through the same
            // pixel-to-mm-to-UM chain as the text size.
            dTextMove = UnitChangeFunction.MMToUM(dTextMove); // UM

            // Each axis divides by its own zoom scaled by 96/mfDpi, so the gap stays 10 pixels
            // even when X and Y zoom differ. At mfDpi 96 the divisor is simply XDataZoom.
            double dTextMoveX = dTextMove / (DrawManager.XDataZoom / mfDpi * 96);
            double dTextMoveY = dTextMove / (DrawManager.YDataZoom / mfDpi * 96);

            double dRadius = Math.Abs(oCenterPoint.Distance(oArcPoint));
            // These are the horizontal and vertical semi-axes of the ellipse the label centre sits
            // on: the radius, plus half the text extent, plus the gap.
            double dWidth = dRadius + dTextMoveWidth * 0.5 + dTextMoveX;
            double dHeight = dRadius + dTextMoveHeight * 0.5 + dTextMoveY;
            oVector.Normalize();
            // The label centre lies on that ellipse at the point's direction angle. X comes from
            // the cosine and Y from the sine, measured from the centre's X and Z.
            PointD oPoint = new PointD(dWidth * Math.Cos(oVector.Angle()) + oCenterPoint.X,
                                     dHeight * Math.Sin(oVector.Angle()) + oCenterPoint.Z);

            // The text is drawn centred on oPoint before oPoint is changed, so the adjustment
            // below affects only the returned TextArc, not what is on screen.
            oCanvas.DrawText(oPoint, E_BasePointLocation.CenterCenter, 0, sText, oTextColor, oFont);
            TextBounds oTextBounds = oCanvas.MeasureString(oPoint, E_BasePointLocation.CenterCenter, 0, sText, oFont);
            // The stored X drops the precomputed half-width and adds half the width the canvas
            // itself measured. Hit testing then uses the canvas's own text extent.
            oPoint.X = oPoint.X - (dTextMoveWidth * 0.5) + (oTextBounds.RightTop.X - oTextBounds.LeftTop.X) * 0.5;
            return new TextArc(LastDrawItem, oColor, fLineWidth, new TextInfo(oPoint.ConvertToIRPoint2d, E_BasePointLocation.CenterCenter, new Angle2d(0), sText, oTextColor, oFont));
        }

        /// <summary>
        /// テキストアーク選択判定
        /// </summary>
        /// <param name="oClickPoint">クリック位置</param>
        /// <param name="oTextArc">テキスト付き円弧</param>
        /// <returns>選択されていればTrue</returns>
        public bool IsTextArcSelect(IRPoint2d oClickPoint, TextArc oTextArc)
        {
            // A click on the arc stroke wins first. The text box is checked only when the stroke
            // misses.
            if (IsArcSelect(oClickPoint, oTextArc.Arc, oTextArc.LineWidth))
            {
                return true;
            }
            else
            {
                return IsDLineTextSelected(oClickPoint, oTextArc.TextInfo.Point, oTextArc.TextInfo.Location, oTextArc.TextInfo.Angle,
                                          oTextArc.TextInfo.Text, oTextArc.TextInfo.Font);
            }
        }

        /// <summary>
        /// テキストライン選択判定
        /// </summary>
        /// <param name="oClickPoint">クリック位置</param>
        /// <param name="oTextLine">文字列付き直線</param>
        /// <returns>選択されていればTrue</returns>
        public bool IsTextLineSelect(IRPoint2d oClickPoint, TextLine oTextLine)
        {
            // The segment tested runs from the line's start point to the text anchor. A miss on it
            // falls back to the text box test.
            if (IsFigureLineSelected(oClickPoint, oTextLine.StartPoint, oTextLine.TextInfo.Point, oTextLine.LineWidth))
            {
                return true;
            }
            else
            {
                return IsDLineTextSelected(oClickPoint, oTextLine.TextInfo.Point, oTextLine.TextInfo.Location, oTextLine.TextInfo.Angle,
                                          oTextLine.TextInfo.Text, oTextLine.TextInfo.Font);
            }
        }

        /// <summary>
        /// 円弧線分選択判定
        /// </summary>
        /// <param name="oClickPoint">クリック位置</param>
        /// <param name="oArc">円弧</param>
        /// <param name="fLineWidth">描画線幅</param>
        /// <returns>円弧線分を選択したらTrue</returns>
        private bool IsArcSelect(IRPoint2d oClickPoint, Arc oArc, float fLineWidth)
        {
            // The distances are measured after DPtoGP conversion, so the tolerance below is in
            // converted units, not data units.
            IRPoint2d oClickPoint2d = DrawManager.DPtoGP(oClickPoint).ConvertToIRPoint2d;
            IRPoint2d oCenter2d = DrawManager.DPtoGP(oArc.Center).ConvertToIRPoint2d;
            IRPoint2d oStart2d = DrawManager.DPtoGP(oArc.StartPoint).ConvertToIRPoint2d;

            // The tolerance is half the stroke width, plus 3 for strokes under 8. Width 2 gives 1
            // + 3 = 4, and width 10 gives 5.
            double oLineWidth = fLineWidth / 2f;
            if (fLineWidth < 8)
            {
                oLineWidth += 3;
            }

            double oCenterClickLength = oCenter2d.Distance(oClickPoint2d);
            // The arc radius is taken as the distance from the centre to the converted start
            // point.
            double oStartClickLength = oCenter2d.Distance(oStart2d);

            // This is the radial test: the click's distance from the centre must be within the
            // tolerance of the radius.
            if (Math.Abs(oStartClickLength - oCenterClickLength) <= oLineWidth)
            {
                // The angular test uses the unconverted data coordinates of the centre and the
                // click, unlike the radial test above.
                Vector2d oVector = new Vector2d(oArc.Center, oClickPoint);
                Angle2d oAngletoClick = new Angle2d(oVector.Angle());

                // A click at the right distance but outside the start-to-end sweep still returns
                // false.
                if (Angle2d.IsInner(oAngletoClick, oArc.StartAngle, oArc.EndAngle))
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 文字列付き直線の選択判定
        /// </summary>
        /// <param name="oClickPoint">クリック位置</param>
        /// <param name="oBasePoint">描画基準位置</param>
        /// <param name="eBasePoint">描画基準点位置</param>
        /// <param name="oAngle">回転角</param>
        /// <param name="sText">文字列</param>
        /// <param name="oFont">フォント</param>
        /// <returns>文字列領域内であればTrue</returns>
        private bool IsDLineTextSelected(IRPoint2d oClickPoint, IRPoint2d oBasePoint, E_BasePointLocation eBasePoint,
                                        IRAngle2d oAngle, string sText, Font oFont)
        {
            PointD oClickPointD = DrawManager.DPtoGP(oClickPoint);
            // This produces the four corners of the rotated text box for the given base point,
            // anchor and angle.
            TextBounds oTextBounds = DrawManager.DrawElementProfiler.TextProfile(oBasePoint, eBasePoint, oAngle.Angle, sText, oFont);

            using (GraphicsPath oPath = new GraphicsPath())
            {
                oPath.StartFigure();

                // The three lines plus CloseFigure give the quadrilateral LeftTop, LeftBottom,
                // RightBottom, RightTop, so a rotated box is handled too.
                oPath.AddLine(oTextBounds.LeftTop.ConvertToPointF, oTextBounds.LeftBottom.ConvertToPointF);
                oPath.AddLine(oTextBounds.LeftBottom.ConvertToPointF, oTextBounds.RightBottom.ConvertToPointF);
                oPath.AddLine(oTextBounds.RightBottom.ConvertToPointF, oTextBounds.RightTop.ConvertToPointF);

                oPath.CloseFigure();

                // IsVisible tests the filled interior of the path, so a click anywhere inside the
                // text box counts, not only on its outline.
                return oPath.IsVisible(oClickPointD.ConvertToPointF);
            }
        }

        /// <summary>
        /// 点が2点で挟まれる領域に存在するかどうか
        /// </summary>
        /// <param name="oTargetPoint">判定対象点</param>
        /// <param name="oStartPoint">始点</param>
        /// <param name="oEndPoint">終点</param>
        /// <returns>挟まれる領域に存在すればTrue</returns>
        private bool IsInnerLines(IRPoint2d oTargetPoint, IRPoint2d oStartPoint, IRPoint2d oEndPoint)
        {
            // ベクトル定義
            Vector2d oStartEndVector = new Vector2d(oStartPoint, oEndPoint);
            // 長さがゼロかどうか比較
            if (JudgeConstant.IsLengthZero(oStartEndVector.Length()))
            {
                // ゼロで判定は絶対に0 ∴かぶってる
                return false;
            }

            // ベクトル定義
            Vector2d oStartTargetVector = new Vector2d(oStartPoint, oTargetPoint);
            // 長さがゼロかどうか比較
            if (JudgeConstant.IsLengthZero(oStartTargetVector.Length()))
            {
                // ゼロで判定は絶対に0 ∴かぶってる
                return false;
            }

            // ベクトル定義
            Vector2d oEndTargetVector = new Vector2d(oEndPoint, oTargetPoint);
            // 長さがゼロかどうか比較
            if (JudgeConstant.IsLengthZero(oEndTargetVector.Length()))
            {
                // ゼロで判定は絶対に0 ∴かぶってる
                return false;
            }

            // 2ベクトルのかけ算結果
            double dMul1 = oStartEndVector.ScalarProduct(oStartTargetVector);
            // 2ベクトルのかけ算結果
            double dMul2 = oStartEndVector.ScalarProduct(oEndTargetVector);

            // This is true when the target projects strictly between the two points, because the
            // two dot products then differ in sign. With start (0,0), end (10,0) and target (4,3),
            // the products are 40 and -60, so the result is true. With target (12,0) they are 120
            // and 20, so it is false.
            return Math.Sign(dMul1) != Math.Sign(dMul2);
        }

        /// <summary>
        /// 矩形グリッド描画
        /// </summary>
        /// <param name="oRectGridCond">矩形グリッド条件</param>
        /// <param name="oGraphics">グラフィックス</param>
        protected void RectGridDraw(RectGridCond oRectGridCond, Graphics oGraphics)
        {
            // The condition is pushed into moGridDrawItem before anything is drawn. The grid and
            // both scales are then drawn from it in that order.
            moGridDrawItem.UpdateGridCond(oRectGridCond);
            moGridDrawItem.Draw(DrawManager.GridLayer, this);
            moGridDrawItem.DrawHScale(this);
            moGridDrawItem.DrawVScale(this);

            // The polar grid is drawn on top of the rectangular grid only when its display flag is
            // on. Its labels are left for PolarTypeScaleDraw.
            if (oRectGridCond.PolarTypeGridCond.GridDisplayFlag)
            {
                DrawEmissionGrid(oRectGridCond, oRectGridCond.PolarTypeGridCond.RadiusPitch, oRectGridCond.PolarTypeGridCond.AnglePitch, oGraphics);
            }
        }

        /// <summary>
        /// グリッド、円弧、円を描画するために必要な終端半径を求める
        /// </summary>
        /// <param name="oView">表示領域</param>
        /// <returns>終端半径</returns>
        private double CalcRadiusEnd(RectangleD oView)
        {
            // 半径最大を求める
            double dRadiusEnd = Math.Sqrt((oView.Left * oView.Left) + (oView.Top * oView.Top));
            // The end radius is the farthest view corner from the origin. For Left 1, Right 4, Top
            // 2, Bottom 3, the corners give √5, √20, 5 and √10, so the result is 5.
            dRadiusEnd = Math.Max(dRadiusEnd, Math.Sqrt((oView.Right * oView.Right) + (oView.Top * oView.Top)));
            dRadiusEnd = Math.Max(dRadiusEnd, Math.Sqrt((oView.Right * oView.Right) + (oView.Bottom * oView.Bottom)));
            dRadiusEnd = Math.Max(dRadiusEnd, Math.Sqrt((oView.Left * oView.Left) + (oView.Bottom * oView.Bottom)));
            return dRadiusEnd;
        }

        /// <summary>
        /// グリッド、円弧、円を描画するために必要な始端半径を求める
        /// </summary>
        /// <param name="oView">表示領域</param>
        /// <returns>始端半径</returns>
        private double CalcRadiusStart(RectangleD oView)
        {
            // 半径始点を求める
            if (!DrawManager.CurrentViewArea.Contains(new PointD()))
            {
                // When the origin is outside the view, the view's X span crosses zero here, so the
                // nearest point is on the Y axis at the smaller of the absolute top and bottom.
                // This reads CurrentViewArea, which is what DrawEmissionGrid passes as oView.
                if (!JudgeConstant.IsEqual(Math.Sign(oView.Left), Math.Sign(oView.Right)))
                {
                    // For Left -2, Right 5, Top 3 and Bottom 6, this returns min(3, 6) = 3.
                    return Math.Min(Math.Abs(DrawManager.CurrentViewArea.Top), Math.Abs(DrawManager.CurrentViewArea.Bottom));
                }
                else if (!JudgeConstant.IsEqual(Math.Sign(oView.Top), Math.Sign(oView.Bottom)))
                {
                    // Here the Y span crosses zero, so the nearest point is on the X axis at the
                    // smaller of the absolute left and right.
                    return Math.Min(Math.Abs(oView.Left), Math.Abs(oView.Right));
                }
                else
                {
                    // When neither span crosses zero, the nearest point is the closest corner.
                    double dRadiusStart = Math.Sqrt((oView.Left * oView.Left) + (oView.Top * oView.Top));
                    dRadiusStart = Math.Min(dRadiusStart, Math.Sqrt((oView.Right * oView.Right) + (oView.Top * oView.Top)));
                    dRadiusStart = Math.Min(dRadiusStart, Math.Sqrt((oView.Right * oView.Right) + (oView.Bottom * oView.Bottom)));
                    dRadiusStart = Math.Min(dRadiusStart, Math.Sqrt((oView.Left * oView.Left) + (oView.Bottom * oView.Bottom)));
                    return dRadiusStart;
                }
            }
            else
            {
                // With the origin inside the view, circles must start from radius 0.
                return 0;
            }
        }

        /// <summary>
        /// 円グリッド描画(範囲から判定して自由変換)
        /// </summary>
        /// <param name="oView">表示領域</param>
        /// <param name="oRectGridCond">矩形グリッド条件</param>
        /// <param name="dRadiusPitch">半径ピッチ</param>
        /// <param name="oGraphics">グラフィックス</param>
        private void DrawGridCircle(RectangleD oView, RectGridCond oRectGridCond, double dRadiusPitch, Graphics oGraphics)
        {
            // 半径最大を求める
            double dRadiusEnd = CalcRadiusEnd(oView);
            // 半径始点を求める
            double dRadiusStart = CalcRadiusStart(oView);

            // This limits the circles to about 100. A span of 5000 with pitch 10 would give 500
            // steps, so the pitch becomes 5000 / 100 = 50.
            if (100d < Math.Abs(dRadiusEnd - dRadiusStart) / dRadiusPitch)
            {
                dRadiusPitch = (dRadiusEnd - dRadiusStart) / 100d;
            }

            int nSeparatorPitch;

            // The start is snapped down to a whole multiple of the pitch so circles fall on round
            // radii. Start 123 with pitch 50 becomes 100.
            dRadiusStart = dRadiusPitch * ((int)(dRadiusStart / dRadiusPitch));
            // The loop below runs from 0 to nGridCount inclusive, giving nGridCount + 1 main
            // circles.
            int nGridCount = (int)(Math.Abs(dRadiusEnd - dRadiusStart) / dRadiusPitch);

            // Subdivisions are also capped near 100. Ten circles with 20 sections each give 200,
            // so each gap gets 100 / 10 = 10 parts. With zero circles the divisor is avoided and 1
            // means no separators.
            if (100d < (nGridCount * oRectGridCond.PolarTypeGridCond.RadiusSectionCount))
            {
                if (nGridCount != 0)
                {
                    nSeparatorPitch = (int)(100d / nGridCount);
                }
                else
                {
                    nSeparatorPitch = 1;
                }
            }
            else
            {
                nSeparatorPitch = oRectGridCond.PolarTypeGridCond.RadiusSectionCount;
            }
            PointD oPointDCenter = new PointD();
            for (int iCounter = 0; iCounter <= nGridCount; iCounter++)
            {
                double dRadius = (iCounter * dRadiusPitch) + dRadiusStart;
                // セパレータ描画
                if (oRectGridCond.PolarTypeGridCond.SeparatorDisplayFlag)
                {
                    // nSeparatorPitch parts need nSeparatorPitch - 1 separator circles, evenly
                    // spaced between this circle and the next. A value of 1 or less draws none.
                    for (int iCounter2 = 1; iCounter2 < nSeparatorPitch; iCounter2++)
                    {
                        DrawManager.GridLayer.DrawCircle(oPointDCenter, dRadius + (iCounter2 * dRadiusPitch / nSeparatorPitch), oRectGridCond.PolarTypeGridCond.SeparatorStyle.LineColor,
                                                     (float)CheckEnumLineWidth.PenWidthPixel(oRectGridCond.PolarTypeGridCond.SeparatorStyle.CheckLineWidth.Data, oGraphics), oRectGridCond.PolarTypeGridCond.SeparatorStyle.LineType);
                    }
                }

                DrawManager.GridLayer.DrawCircle(oPointDCenter, dRadius, oRectGridCond.PolarTypeGridCond.GridLineStyle.LineColor,
                                             (float)CheckEnumLineWidth.PenWidthPixel(oRectGridCond.PolarTypeGridCond.GridLineStyle.CheckLineWidth.Data, oGraphics), oRectGridCond.PolarTypeGridCond.GridLineStyle.LineType);

                // This label test counts from the snapped start circle, not from radius 0, so
                // labels are every RadiusScalePitch-th drawn circle.
                if (oRectGridCond.PolarTypeGridCond.ScaleDisplayFlag && (iCounter % oRectGridCond.PolarTypeGridCond.RadiusScalePitch == 0))
                {
                    PointD oPointDScale;
                    // When neither axis crosses the view, the point stays at the origin. That is
                    // outside the view, so the Contains check below drops the label.
                    oPointDScale = new PointD();

                    // 表示領域が横に抜けている
                    if (Math.Sign(oView.Top) != Math.Sign(oView.Bottom))
                    {
                        // 左寄せにする
                        if (Math.Abs(oView.Left) < Math.Abs(oView.Right))
                        {
                            // When the X axis crosses the view, the label goes on the X axis on
                            // the side with the larger extent: +dRadius if the right side extends
                            // farther, otherwise -dRadius.
                            oPointDScale.X = dRadius;
                            oPointDScale.Y = 0;
                        }
                        else
                        {
                            oPointDScale.X = -dRadius;
                            oPointDScale.Y = 0;
                        }
                    }
                    else if (Math.Sign(oView.Left) != Math.Sign(oView.Right))
                    {
                        // 表示領域が縦に抜けている
                        // 上下で寄せる
                        if (Math.Abs(oView.Top) > Math.Abs(oView.Bottom))
                        {
                            // When the Y axis crosses the view, the label goes on the Y axis at
                            // -dRadius if the top edge is farther from zero, otherwise at
                            // +dRadius.
                            oPointDScale.X = 0;
                            oPointDScale.Y = -dRadius;
                        }
                        else
                        {
                            oPointDScale.X = 0;
                            oPointDScale.Y = dRadius;
                        }
                    }

                    // Only labels whose point is inside the view are kept, stored under their data
                    // radius with the point already converted by DPtoGP.
                    if (oView.Contains(oPointDScale))
                    {
                        moEmissionRadiusDrawValues.Add(dRadius, DrawManager.DPtoGP(oPointDScale));
                    }
                }
            }
        }

        /// <summary>
        /// グリッド角度ピッチの調整
        /// </summary>
        /// <param name="dDrawRenge">描画範囲</param>
        /// <param name="dDrawPitch">描画ピッチ</param>
        /// <returns>調整後の描画ピッチ</returns>
        private double AdjustGridLine(double dDrawRenge, double dDrawPitch)
        {
            // This caps the lines at 360 over the range. A range of 2π with pitch 0.01 gives about
            // 628 steps, so the pitch becomes 2π / 360, about 0.01745.
            if (360d < (dDrawRenge / dDrawPitch))
            {
                dDrawPitch = dDrawRenge / 360d;
            }

            return dDrawPitch;
        }

        /// <summary>
        /// 角度グリッド描画(範囲から判定して自由変換)
        /// </summary>
        /// <param name="oView">表示領域</param>
        /// <param name="oRectGridCond">矩形グリッド条件</param>
        /// <param name="dAnglePitch">角度ピッチ</param>
        /// <param name="oGraphics">グラフィックス</param>
        private void DrawGridAngle(RectangleD oView, RectGridCond oRectGridCond, double dAnglePitch, Graphics oGraphics)
        {
            double dDrawRengeEnd;
            double dDrawRengeStart;

            int nSeparatorPitch;
            int nElements;

            // 表示領域内に原点が含まれるかどうか
            if (oView.Contains(new PointD()))
            {
                // With the origin visible, each infinite line through it covers both θ and θ + π,
                // so angles from 0 up to π are enough.
                dDrawRengeStart = 0;
                dDrawRengeEnd = Math.PI;

                // The cap is checked against the full 2π, because each line here stands for two
                // directions.
                dAnglePitch = AdjustGridLine(Math.PI * 2, dAnglePitch);

                // Rounding up and taking one off keeps every step below PI; a step at PI would
                // overlap the line already drawn at 0.
                nElements = (int)Math.Ceiling((dDrawRengeEnd - dDrawRengeStart) / dAnglePitch) - 1;
                // If floating rounding still leaves the last step at or beyond π, one more step is
                // dropped. With pitch π/6, nElements is 5, giving lines at 0° to 150°.
                if (JudgeConstant.IsGreaterEqual(dAnglePitch * nElements + dDrawRengeStart, dDrawRengeEnd))
                {
                    nElements--;
                }

                // Both halves of every line count toward the 360 cap, so the separator split is
                // 360 / (2 × nElements) when it applies.
                if (360d < nElements * 2 * oRectGridCond.PolarTypeGridCond.AngleSectionCount)
                {
                    if (nElements != 0)
                    {
                        nSeparatorPitch = (int)(360d / (nElements * 2d));
                    }
                    else
                    {
                        nSeparatorPitch = 1;
                    }
                }
                else
                {
                    nSeparatorPitch = oRectGridCond.PolarTypeGridCond.AngleSectionCount;
                }
            }
            else
            {
                // 円弧に変換する
                IRPoint2d oLeftTop = new Point2d(oView.Left, oView.Top);
                IRPoint2d oRightTop = new Point2d(oView.Right, oView.Top);
                IRPoint2d oLeftBottom = new Point2d(oView.Left, oView.Bottom);
                IRPoint2d oRightBottom = new Point2d(oView.Right, oView.Bottom);

                // The min and max of the four corner values give the angle span when the view does
                // not straddle the X axis.
                MaxMinAverage oMaxMinAverage = new MaxMinAverage();
                // 正規化済みの角度値だけが集まる
                oMaxMinAverage.SetData(oLeftTop.A);
                oMaxMinAverage.SetData(oRightTop.A);
                oMaxMinAverage.SetData(oLeftBottom.A);
                oMaxMinAverage.SetData(oRightBottom.A);

                // 表示領域 が 2 象限にまたがる
                if (oView.Top < 0 && oView.Bottom > 0)
                {
                    // 右側に十字が見えているかどうか
                    if (oView.Right < 0)
                    {
                        // When the view lies left of the origin and straddles the X axis, the span
                        // runs from the right-bottom corner's value to the right-top corner's
                        // value.
                        dDrawRengeStart = oRightBottom.A;
                        dDrawRengeEnd = oRightTop.A;
                    }
                    else
                    {
                        dDrawRengeStart = oLeftTop.A;
                        // Adding 2π to the end keeps the end above the start for a view right of
                        // the origin that straddles the X axis.
                        dDrawRengeEnd = oLeftBottom.A + Math.PI * 2;
                    }
                }
                else
                {
                    // 通常
                    dDrawRengeStart = oMaxMinAverage.Min();
                    dDrawRengeEnd = oMaxMinAverage.Max();
                }

                // After the pitch is capped, the start is snapped down to a multiple of the pitch,
                // and nElements counts whole steps from the snapped start.
                dAnglePitch = AdjustGridLine(dDrawRengeEnd - dDrawRengeStart, dAnglePitch);

                // 後で楽になるように半径開始は調整しておく
                dDrawRengeStart = dAnglePitch * ((int)(dDrawRengeStart / dAnglePitch));

                // 表示要素
                nElements = (int)((dDrawRengeEnd - dDrawRengeStart) / dAnglePitch);

                // Here each line is counted once, so the cap is 360 / nElements rather than the
                // halved form used when the origin is visible.
                if (360d < (nElements * oRectGridCond.PolarTypeGridCond.AngleSectionCount))
                {
                    if (nElements != 0)
                    {
                        nSeparatorPitch = (int)(360d / nElements);
                    }
                    else
                    {
                        nSeparatorPitch = 1;
                    }
                }
                else
                {
                    nSeparatorPitch = oRectGridCond.PolarTypeGridCond.AngleSectionCount;
                }
            }

            PointD oPointDCenter = new PointD();
            // Each gap between main lines is cut into nSeparatorPitch equal angular steps.
            double dSepaPitch = dAnglePitch / nSeparatorPitch;

            // Only the angle map is cleared here. The radius map is cleared by DrawEmissionGrid
            // before the circles are drawn.
            moAngleDrawValues.Clear();

            double dAngleBase;

            // nScaleCount offsets the label test so labels land on absolute multiples of the
            // pitch. With pitch 10°, start 40° and scale pitch 3, the count is 4, so iCounter 2
            // labels 60°.
            int nScaleCount = (int)(dDrawRengeStart / dAnglePitch);

            for (int iCounter = 0; iCounter <= nElements; iCounter++)
            {
                // グリッド描画
                dAngleBase = dAnglePitch * iCounter + dDrawRengeStart;

                DrawManager.GridLayer.DrawInfiniteLine(oPointDCenter, dAngleBase, oRectGridCond.PolarTypeGridCond.GridLineStyle.LineColor,
                                                   (float)CheckEnumLineWidth.PenWidthPixel(oRectGridCond.PolarTypeGridCond.GridLineStyle.CheckLineWidth.Data, oGraphics), oRectGridCond.PolarTypeGridCond.GridLineStyle.LineType);

                // 目盛表示
                if (oRectGridCond.PolarTypeGridCond.ScaleDisplayFlag && ((nScaleCount + iCounter) % oRectGridCond.PolarTypeGridCond.AngleScalePitch == 0))
                {
                    // A null result means the line does not cross the visible area, so no label is
                    // recorded.
                    PointD[] oPointDClip = DrawManager.GridLayer.InfiniteLineClipPoints(oPointDCenter, dAngleBase);

                    // 表示範囲直線はnull
                    if (oPointDClip != null)
                    {
                        PointD oPointDScale;
                        oPointDScale = new PointD();

                        // 原点から遠いほうに文字列を出力する
                        if ((oPointDClip[1].X * oPointDClip[1].X) + (oPointDClip[1].Y * oPointDClip[1].Y) >
                            (oPointDClip[0].X * oPointDClip[0].X) + (oPointDClip[0].Y * oPointDClip[0].Y))
                        {
                            // The label goes at whichever clip point is farther from the origin,
                            // by squared distance, converted by DPtoGP.
                            oPointDScale = DrawManager.DPtoGP(oPointDClip[1]);
                        }
                        else
                        {
                            oPointDScale = DrawManager.DPtoGP(oPointDClip[0]);
                        }

                        // The key is the line's angle in radians. PolarTypeScaleDraw converts it
                        // to degrees.
                        moAngleDrawValues.Add(dAngleBase, oPointDScale);
                    }
                }

                // セパレータ描画
                if (oRectGridCond.PolarTypeGridCond.SeparatorDisplayFlag)
                {
                    // セパレータ描画
                    for (int iCounter2 = 1; iCounter2 < nSeparatorPitch; iCounter2++)
                    {
                        // This is the same angle as the main line plus iCounter2 separator steps,
                        // so it always stays inside the gap after line iCounter.
                        double dSepaAngle =  dAnglePitch * iCounter + dSepaPitch * iCounter2 + dDrawRengeStart;

                        DrawManager.GridLayer.DrawInfiniteLine(oPointDCenter, dSepaAngle, oRectGridCond.PolarTypeGridCond.SeparatorStyle.LineColor,
                                                           (float)CheckEnumLineWidth.PenWidthPixel(oRectGridCond.PolarTypeGridCond.SeparatorStyle.CheckLineWidth.Data, oGraphics), oRectGridCond.PolarTypeGridCond.SeparatorStyle.LineType);
                    }
                }
            }
        }

        /// <summary>
        /// 輻射線グリッドの描画制御
        /// </summary>
        /// <param name="oRectGridCond">矩形グリッド条件</param>
        /// <param name="dRadiusPitch">半径ピッチ</param>
        /// <param name="dAnglePitch">角度ピッチ</param>
        /// <param name="oGraphics">グラフィックス</param>
        private void DrawEmissionGrid(RectGridCond oRectGridCond, double dRadiusPitch, double dAnglePitch, Graphics oGraphics)
        {
            // グリッド目盛描画用メンバーをクリア
            moEmissionRadiusDrawValues.Clear();
            // Both passes read the same view rectangle, so the circles and radial lines are
            // clipped and snapped consistently.
            RectangleD oView = DrawManager.CurrentViewArea;

            DrawGridCircle(oView, oRectGridCond, dRadiusPitch, oGraphics);
            DrawGridAngle(oView, oRectGridCond, dAnglePitch, oGraphics);
        }

        /// <summary>
        /// 輻射線グリッド目盛の表示を制御
        /// </summary>
        /// <param name="oRectGridCond">Rectangle gridの条件</param>
        protected void PolarTypeScaleDraw(RectGridCond oRectGridCond)
        {
            // The 9-point label font is disposed when the block ends, after all labels are drawn.
            using (Font oFont = FontManager.FontChange(9, System.Drawing.FontStyle.Regular))
            {
                string sText;

                // Radius labels are converted from the stored length value to the display unit,
                // rounded to RadiusDecimalPlace.
                IUnitChange oLengthUnitChange = UnitManager.UnitChange(UnitManager.E_ValueType.Length);

                // 表示領域指定
                DrawManager.InfoLayer.SetAlternativeClip(DrawManager.ActiveBounds);

                // The labels are drawn under the alternative clip set to ActiveBounds. The clip is
                // reset after the angle labels.
                foreach (double dScalePosition in moEmissionRadiusDrawValues.Keys)
                {
                    double diRadius = oLengthUnitChange.ToSystem(dScalePosition, oRectGridCond.PolarTypeGridCond.RadiusDecimalPlace);
                    // The format drops trailing zeros and keeps at most nine decimals: 12.5 prints
                    // "12.5" and 3 prints "3".
                    sText = diRadius.ToString("0.#########");
                    DrawManager.InfoLayer.DrawText(moEmissionRadiusDrawValues[dScalePosition], E_BasePointLocation.CenterCenter, 0, sText, Color.Black, oFont);
                }

                // The radius map is emptied once drawn, so a second call before the grid is
                // redrawn shows no radius labels.
                moEmissionRadiusDrawValues.Clear();

                IUnitChange oAngleUnitChange = UnitManager.UnitChange(UnitManager.E_ValueType.Angle);

                foreach (double diAngle in moAngleDrawValues.Keys)
                {
                    double diAngleBase = diAngle;
                    // The stored radians become degrees rounded to AngleDecimalPlace. A value that
                    // rounds to 360 or more is pulled back by 360.
                    double dAngleBase = UnitChangeFunction.ToRound(UnitChangeFunction.RadianToDegree(diAngleBase), oRectGridCond.PolarTypeGridCond.AngleDecimalPlace);
                    PointD oPointDScale = moAngleDrawValues[diAngle];
                    PointD oPointCurrentViewLocationDP = DrawManager.DPtoGP(DrawManager.CurrentViewArea.Location);
                    PointD oPointCurrentViewRightBottomDP = DrawManager.DPtoGP(new PointD(DrawManager.CurrentViewArea.Right, DrawManager.CurrentViewArea.Bottom));

                    if (JudgeConstant.IsGreaterEqual(dAngleBase, 360))
                    {
                        dAngleBase -= 360;
                    }

                    E_BasePointLocation oBasePoint;

                    // The edge the clip point lies on is found by exact comparison with the
                    // converted view corners. Each edge has its own nudge of 3, its own anchor,
                    // and its own rule for showing θ or θ + 180.
                    if (oPointDScale.Y == oPointCurrentViewRightBottomDP.Y)
                    {
                        oPointDScale.Y += 3;
                        oBasePoint = E_BasePointLocation.RightBottom;
                    }
                    else if (oPointDScale.Y == oPointCurrentViewLocationDP.Y)
                    {
                        // On this edge, angles up to 180 are shown as θ + 180, the opposite
                        // direction of the same infinite line. A line at 30° is labelled 210.
                        if (!JudgeConstant.IsGreaterThan(dAngleBase, 180))
                        {
                            dAngleBase += 180;
                        }

                        oPointDScale.Y -= 3;
                        oBasePoint = E_BasePointLocation.RightTop;
                    }
                    else if (oPointDScale.X == oPointCurrentViewLocationDP.X)
                    {
                        // On the edge matching the view location's X, 0 becomes 180. Then anything
                        // up to 90 gets +180, so 45 shows as 225.
                        if (JudgeConstant.IsZero(dAngleBase))
                        {
                            dAngleBase = 180;
                        }

                        if (!JudgeConstant.IsGreaterThan(dAngleBase, 90))
                        {
                            dAngleBase += 180;
                        }

                        oPointDScale.X += 3;
                        oBasePoint = E_BasePointLocation.CenterBottom;
                    }
                    else
                    {
                        // For any other point, angles from 90 up to but not including 180 get
                        // +180, so 120 shows as 300.
                        if (JudgeConstant.IsGreaterEqual(dAngleBase, 90) && JudgeConstant.IsGreaterThan(180, dAngleBase))
                        {
                            dAngleBase += 180;
                        }

                        oPointDScale.X -= 3;
                        oBasePoint = E_BasePointLocation.LeftBottom;
                    }

                    // The angle is shown in DDMMSS form when the angle unit is DMS, otherwise as
                    // rounded decimal degrees with trailing zeros dropped.
                    if (oAngleUnitChange.IsDms)
                    {
                        sText = UnitChangeFunction.DegToDms(dAngleBase, E_DmsFormat.DDMMSS);
                    }
                    else
                    {
                        sText = UnitChangeFunction.ToRound(dAngleBase, oRectGridCond.PolarTypeGridCond.AngleDecimalPlace).ToString("0.#########");
                    }

                    DrawManager.InfoLayer.DrawText(oPointDScale, oBasePoint, 0, sText, Color.Black, oFont);
                }

                // The clip is restored and the angle map cleared, so these labels are drawn once
                // per grid pass.
                DrawManager.InfoLayer.ResetAlternativeClip();
                moAngleDrawValues.Clear();
            }
        }

        /// <summary>
        /// ラベルを線で挿す
        /// </summary>
        /// <param name="eLayer">描画する図形レイヤー</param>
        /// <param name="oFixedPoint">固定点</param>
        /// <param name="oBasePoint">基準点</param>
        /// <param name="sText">文字列</param>
        /// <param name="oColor">描画色</param>
        /// <param name="fLineWidth">線幅</param>
        /// <param name="oFont">フォント</param>
        /// <param name="tDrawLine">線を描画するかどうか</param>
        public void DrawFigureLabel(E_TargetLayer eLayer, IRPoint2d oFixedPoint, IRPoint2d oBasePoint, string sText, Color oColor, float fLineWidth, Font oFont, bool tDrawLine)
        {
            // This overload forwards to the fuller overload with null as its third argument and
            // every other value unchanged.
            DrawFigureLabel(eLayer, oFixedPoint, null, oBasePoint, sText, oColor, fLineWidth, oFont, tDrawLine);
        }
    }
}
