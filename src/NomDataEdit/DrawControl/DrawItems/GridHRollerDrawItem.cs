/*
 * Draws the horizontal ruler of the recipe editing view: a gradient background, the length unit
 * name, an origin line, major ticks at every grid pitch with value labels, and nine minor ticks
 * between each pair. The gradient and the unit text are drawn in high quality, then the mode
 * switches to low quality for the many tick lines. DrawLabel raises the quality for each label and
 * lowers it again, so the loop stays in fast mode. CheckUpdates always returns false, so this item
 * never requests a redraw by itself.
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
    /// レシピ編集の横のルーラー
    /// </summary>
    class GridHRollerDrawitem : IDrawItem
    {
        /// <summary>
        /// 図面描画
        /// </summary>
        /// <param name="oContext">描画コンテキスト</param>
        public void Draw(IDrawControl oContext)
        {
            oContext.SetHightQuality();

            // グラデイーション描画
            using (LinearGradientBrush oBrush = new LinearGradientBrush(new RectangleF(new PointF(0, 0), new SizeF(oContext.PhisicalSize.Width, oContext.PhisicalSize.Height)),
                SystemColors.Control, Color.White, LinearGradientMode.Vertical))
            {
                // With focus 0.0, the end color White sits at the top edge and blends to
                // SystemColors.Control at the bottom across the whole physical size.
                oBrush.SetBlendTriangularShape(0.0f, 1.0f);
                // 感覚のガンマ値も調整される
                oBrush.GammaCorrection = true;

                // グラデイーションを行う
                oContext.Clear(oBrush);
            }

            #region 横軸の単位を描画

            using (Font oFont = FontManager.FontChange(NomDataEditorGridSettings.GridFontSize, FontStyle.Bold))
            {
                // The unit name sits at the right edge, one fifth of the way down, and is anchored
                // by its top-right corner so the text extends to the left.
                oContext.DrawText(new PointD(oContext.Bounds.Right, oContext.Bounds.Height / 5.0), E_BasePointLocation.TopRight, 0.0, UnitManager.UnitChange(UnitManager.E_ValueType.Length).UnitString, Color.Black, oFont);
            }

            #endregion

            // 高速で描画を行う
            oContext.SetLowQuality();

            // 描画領域をﾋﾟｯﾁの倍数に置き換える(-がついているので)
            double dOffset = NomDataEditorGridSettings.CalcGridPitch(oContext.HZoom);

            // 最終行は巻きこまれるので、２つ増す
            double dStart = Math.Truncate(oContext.Bounds.Left / dOffset) - 1;
            // Example: pitch 10, Left -25 and Right 47 give dStart trunc(-2.5)-1 = -3 and dEnd
            // trunc(4.7)+1 = 5. So n runs -3..4 with major ticks at -30..40, and the minor ticks
            // of the last interval reach 49, covering both edges.
            double dEnd = Math.Truncate(oContext.Bounds.Right / dOffset) + 1;

            // 描画位置
            Point2d oPosition = new Point2d();
            Point2d oOffsetPosition = new Point2d(0, 12);

            // 原点の線を引く
            oContext.DrawInfiniteHorizontalLine(1.0, Color.Black, 1.0f, DashStyle.Solid);

            double mdValue = 0.0;

            // ピッチｘn
            for (double n = dStart; n < dEnd; n++)
            {
                // 現座標を算出
                mdValue = n * dOffset;

                oPosition.X = mdValue;
                // Z is reset to the major tick length 12 on each pass, because the minor-tick loop
                // below leaves it at 6.
                oOffsetPosition.Z = 12;
                oOffsetPosition.X = mdValue;

                // ルーラに線を描画(きめ線)
                oContext.DrawLine(oPosition, oOffsetPosition, Color.Black);

                // mmの場合は一本ごとにラベルを表示する
                if (NomDataEditorGridSettings.DisplayUnit == E_LengthUnitType.M)
                {
                    // When DisplayUnit is E_LengthUnitType.M, every major tick is labelled; for
                    // other units only ticks whose index n is judged even, such as -2, 0 and 2,
                    // get a label.
                    DrawLabel(oContext, mdValue, 13);
                }
                else
                {
                    // 2個おきにラベルを表示する
                    if (JudgeConstant.IsZero(n % 2) == true)
                    {
                        DrawLabel(oContext, mdValue, 13);
                    }
                }

                // 副目盛りを描画する
                for (int i = 1; i < 10; i++)
                {
                    // Minor ticks sit at tenths of the pitch. With pitch 10 and mdValue 20 they
                    // fall at 21..29, and the one at 25 is longer (9) and darker while the others
                    // are 6.
                    oPosition.X = mdValue + (i * dOffset / 10.0);
                    oOffsetPosition.X = oPosition.X;
                    if (i == 5)
                    {
                        oOffsetPosition.Z = 9;
                        oContext.DrawLine(oPosition, oOffsetPosition, Color.FromArgb(30, 30, 30));
                    }
                    else
                    {
                        oOffsetPosition.Z = 6;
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
        /// <param name="iVPosition">高さ</param>
        private void DrawLabel(IDrawControl oContext, double dValue, int iVPosition)
        {
            // ラベルを表示する
            Point2d oPosition = new Point2d(dValue, iVPosition);

            oContext.SetHightQuality();


            using (Font oFont = FontManager.FontChange(NomDataEditorGridSettings.GridFontSize, FontStyle.Regular))
            {
                // The value is converted with the Length converter's ToSystem before formatting.
                // The format prints up to nine decimals without trailing zeros, so 12.50 shows as
                // 12.5 and 10 as 10.
                dValue = UnitManager.UnitChange(UnitManager.E_ValueType.Length).ToSystem(dValue);
                oContext.DrawText(oPosition, E_BasePointLocation.MiddleRight, 0.0, dValue.ToString("0.#########"), Color.Black, oFont);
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
