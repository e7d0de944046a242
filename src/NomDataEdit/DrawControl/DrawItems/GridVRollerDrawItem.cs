/*
 * Draws the vertical ruler of the recipe editing view, laid out like the horizontal ruler with the
 * axes swapped. Tick positions run along Z, tick lengths along X, and the unit name and labels are
 * rotated by -π/2. The gradient runs left to right, the spacing is GridPitch divided by the
 * vertical zoom scale, and labels use the Coordinate converter. Text is drawn in high quality and
 * lines in low quality, and CheckUpdates always returns false.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.DrawItems
{
    /// <summary>
    /// レシピ編集の縦のルーラー
    /// </summary>
    class GridVRollerDrawitem : IDrawItem
    {
        /// <summary>
        /// 図面描画
        /// </summary>
        /// <param name="oContext">描画コンテキスト</param>
        public void Draw(IDrawControl oContext)
        {
            // バックグラウンドの背景を描画
            oContext.SetHightQuality();

            // グラデイーション描画
            using (LinearGradientBrush oBrush = new LinearGradientBrush(new RectangleF(new PointF(0, 0), new SizeF(oContext.PhisicalSize.Width, oContext.PhisicalSize.Height)), SystemColors.Control, Color.White, LinearGradientMode.Horizontal))
            {
                // In horizontal mode, focus 0.0 puts White at the left edge and blends it to
                // SystemColors.Control at the right.
                oBrush.SetBlendTriangularShape(0.0f, 1.0f);
                // 感覚のガンマ値も調整される
                oBrush.GammaCorrection = true;

                // グラデイーションを行う
                oContext.Clear(oBrush);
            }

            #region 縦軸の単位を描画

            using (Font oFont = FontManager.FontChange(NomDataEditorGridSettings.GridFontSize, FontStyle.Bold))
            {
                // The unit name starts a quarter of the width in from the left at the top edge and
                // is turned a quarter turn so it reads along the ruler.
                oContext.DrawText(new PointD(oContext.Bounds.Width / 4.0, oContext.Bounds.Top), E_BasePointLocation.MiddleLeft, -Math.PI / 2.0, UnitManager.UnitChange(UnitManager.E_ValueType.Length).UnitString, Color.Black, oFont);
            }

            #endregion

            // 高速で描画を行う
            oContext.SetLowQuality();

            // オフセットを考慮した値
            double dOffset = NomDataEditorGridSettings.GridPitch / NomDataEditorGridSettings.CalcGridPitchScale(oContext.VZoom);

            // 描画領域をﾋﾟｯﾁの倍数に置き換える, 最終行は巻き込まれるので、２つ増す
            double dStart = Math.Truncate(oContext.Bounds.Top / dOffset) - 1;
            // Example with spacing 5: Top 0 and Bottom 23 give dStart -1 and dEnd 5. So n runs
            // -1..4, major ticks sit at -5..20, and the minor ticks reach 24, past the bottom
            // edge.
            double dEnd = Math.Truncate(oContext.Bounds.Bottom / dOffset) + 1;

            // 描画位置
            Point2d oPosition = new Point2d();
            Point2d oOffsetPosition = new Point2d(12, 0);

            // 原点の線を引く
            oContext.DrawInfiliteVerticalLine(1.0, Color.Black, 1.0f, DashStyle.Solid);

            double mdValue = 0.0;

            // ピッチｘn
            for (double n = dStart; n < dEnd; n++)
            {
                // 現座標を算出
                mdValue = n * dOffset;

                oPosition.Z = mdValue;
                // X is reset to the major tick length 12 because the minor-tick loop leaves it at
                // 6.
                oOffsetPosition.X = 12;
                oOffsetPosition.Z = mdValue;

                // ルーラに線を描画
                oContext.DrawLine(oPosition, oOffsetPosition, Color.Black);


                // ラベルの表示
                // mmの場合は一本ごとにラベルを表示する
                if (NomDataEditorGridSettings.DisplayUnit != E_LengthUnitType.Inch)
                {
                    // Every DisplayUnit except E_LengthUnitType.Inch labels each major tick, while
                    // Inch labels only ticks with an even index n; the horizontal ruler tests for
                    // M instead.
                    DrawLabel(oContext, mdValue, 14);
                }
                else
                {
                    // 2個おきにラベルを表示する
                    if (JudgeConstant.IsZero(n % 2) == true)
                    {
                        DrawLabel(oContext, mdValue, 14);
                    }
                }

                // 副目盛りを描画する
                for (int i = 1; i < 10; i++)
                {
                    // Minor ticks fall at each tenth of the spacing; the fifth is longer (9) and
                    // darker than the rest (6).
                    oPosition.Z = mdValue + (i * dOffset / 10.0);
                    oOffsetPosition.Z = oPosition.Z;
                    if (i == 5)
                    {
                        oOffsetPosition.X = 9;
                        // ルーラに線を描画
                        oContext.DrawLine(oPosition, oOffsetPosition, Color.FromArgb(30, 30, 30));
                    }
                    else
                    {
                        oOffsetPosition.X = 6;
                        // ルーラに線を描画
                        oContext.DrawLine(oPosition, oOffsetPosition, Color.FromArgb(90, 90, 90));
                    }
                }
            }
        }

        /// <summary>
        /// ラベルを描画する
        /// </summary>
        /// <param name="oContext">キャンバスコンテキスト</param>
        /// <param name="dValue">描画する値</param>
        /// <param name="iHPosition">横位置</param>
        private void DrawLabel(IDrawControl oContext, double dValue, int iHPosition)
        {
            // ラベルを表示する
            Point2d oPosition = new Point2d(iHPosition, dValue);

            oContext.SetHightQuality();


            using (Font oFont = FontManager.FontChange(NomDataEditorGridSettings.GridFontSize, FontStyle.Regular))
            {
                // The value is converted with the Coordinate converter's ToSystem and printed with
                // up to nine decimals, dropping trailing zeros.
                dValue = UnitManager.UnitChange(UnitManager.E_ValueType.Coordinate).ToSystem(dValue);
                oContext.DrawText(oPosition, E_BasePointLocation.MiddleRight, -Math.PI / 2.0, dValue.ToString("0.#########"), Color.Black, oFont);
            }

            oContext.SetLowQuality();
        }

        /// <summary>
        /// 図面の更新チェック
        /// </summary>
        /// <returns>true/false</returns>
        /// <remarks>このメソッド繰り返し呼ばれ、図面の作成が必要な時にtrueを返す</remarks>
        public bool CheckUpdates()
        {
            return false;
        }
    }
}
