/*
 * Draws a frame's measurement-content table onto a Graphics canvas. The constructor builds a layer
 * parameter and a body draw item from the frame. Each successful pass resets the default character
 * sizes, recalculates the areas, and has the body item draw into the data-list area minus its
 * margins. The first draw while printing is run once against a throwaway bitmap before the real
 * canvas. After a successful canvas draw, the parameter table is rendered into an offscreen bitmap
 * and painted onto the canvas, except in print-layout mode. mtIsFirstDraw is the shared state: a
 * successful draw clears it and a collapsed drawing area sets it again.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common;
/// <summary>
/// 測定内容表ドロー情報管理クラス
/// </summary>
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo.DrawInfo
{
    /// <summary>
    /// 測定内容表ドロー情報管理クラス
    /// </summary>
    public class MeasureInfoDrawManager : IDisposable
    {
        /// <summary>デフォルト文字高さ</summary>
        private int miDefaultCharHeight;
        /// <summary>デフォルト文字幅</summary>
        private int miDefaultCharWidth;
        /// <summary>親フレーム情報</summary>
        private FrameMeasureInfo moFrame;
        /// <summary>測定内容データリストレイヤーパラメータ</summary>
        private MeasureInfoFrameLayerParameter moLayerParamter;
        /// <summary>ボディー描画アイテム</summary>
        private MeasureInfoDrawItem moBodyDrawItem;

        /// <summary>デフォルトの文字の高さゲッタ</summary>
        public int DefaultCharHeight { get { return miDefaultCharHeight; } }
        /// <summary>デフォルトの文字の幅ゲッタ</summary>
        public int DefaultCharWidth { get { return miDefaultCharWidth; } }
        /// <summary>[プロパティ]最初の描画か?</summary>
        public bool IsFirstDraw { get { return mtIsFirstDraw; } }
        /// <summary>ボディー描画アイテムゲッタ</summary>
        public MeasureInfoDrawItem BodyDrawItem { get { return moBodyDrawItem; } }
        /// <summary>最初の描画か?</summary>
        private Boolean mtIsFirstDraw = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrame">フレーム情報</param>
        public MeasureInfoDrawManager(FrameMeasureInfo oFrame)
        {
            moFrame = oFrame;

            // Both helpers are built from the same frame and kept for the manager's lifetime;
            // Dispose releases only the body draw item.
            moLayerParamter = new MeasureInfoFrameLayerParameter(oFrame);
            moBodyDrawItem = new MeasureInfoDrawItem(oFrame);
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="oCanvas">描画先</param>
        public void Draw(Graphics oCanvas)
        {
            // While printing, DrawImage runs first against a scratch bitmap sized to the frame's
            // inner pixel rectangle, at 96 DPI. This only happens while mtIsFirstDraw is still
            // true, so areas and character sizes are computed once before the real canvas is
            // touched.
            if (moFrame.Document.DocumentControl.IsPrinting && mtIsFirstDraw)
            {
                using (Image oImage = new Bitmap(moFrame.InnerRectanglePixel.Width, moFrame.InnerRectanglePixel.Height))
                {
                    ((Bitmap)oImage).SetResolution(96, 96);
                    using (Graphics oGraphics = Graphics.FromImage(oImage))
                    {
                        // If the scratch pass finds no usable inner area, Draw stops and the
                        // canvas gets no drawing at all.
                        if (!(this.DrawImage(oGraphics)))
                        {
                            return;
                        }
                    }
                }
            }

            // This is the real draw onto the target canvas; it returns false when margins leave
            // less than one pixel of width or height.
            if (!(this.DrawImage(oCanvas)))
            {
                return;
            }

            // The offscreen table image is layered on only after the body has drawn successfully.
            CreateImage(oCanvas);
        }

        /// <summary>
        /// キャラクター描画情報リセット
        /// </summary>
        /// <param name="oCanvas">描画先</param>
        private void ResetCharDrawInfo(Graphics oCanvas)
        {
            // The canvas unit is switched to pixels and then restored, so the stored character
            // sizes are always in pixels whatever unit the caller uses.
            GraphicsUnit oUnit = oCanvas.PageUnit;
            oCanvas.PageUnit = GraphicsUnit.Pixel;
            // Size.Ceiling rounds up, so a measured height of 13.2 is stored as 14; height comes
            // from "W" and width from "g".
            miDefaultCharHeight = Size.Ceiling(oCanvas.MeasureString("W", ContFrameCommonSettings.ParameterDefaultFont)).Height;
            miDefaultCharWidth = Size.Ceiling(oCanvas.MeasureString("g", ContFrameCommonSettings.ParameterDefaultFont)).Width;
            oCanvas.PageUnit = oUnit;
        }

        private void CreateImage(Graphics oCanvas)
        {
            if (moFrame.Document.DocumentControl.DrawingPageType == Document.Control.DrawPageType.PrintLayout)
            {
                return; // パフォーマンス悪いので、印刷かdxf出力の時はスキップする。
            }

            // The bitmap takes the canvas DPI and is drawn into the inner rectangle in the canvas's
            // unit (Mono's DrawImage at a point takes the image's pixels as page units).
            using (Image aImage = new Bitmap(moLayerParamter.DataListAreaSize.Width, moLayerParamter.DataListAreaSize.Height))
            {
                ((Bitmap)aImage).SetResolution(oCanvas.DpiX, oCanvas.DpiY);

                // The table is drawn into a bitmap that has the canvas DPI and the data-list area
                // size, then copied onto the canvas in one call.
                using (Graphics aOriginalGraphics = Graphics.FromImage(aImage))
                {
                    using (ImageAttributes imageAttr = new ImageAttributes())
                    {
                        // A fresh, default ImageAttributes is passed and disposed straight after
                        // the table finishes drawing.
                        moBodyDrawItem.ParamTable.DrawImage(aOriginalGraphics, imageAttr);
                    }
                }

                // On a millimetre canvas the bitmap is stretched to the frame's inner rectangle
                // size; in other units it keeps its own pixel size.
                oCanvas.DrawImage(aImage, new RectangleF(PointF.Empty, oCanvas.PageUnit == GraphicsUnit.Millimeter ? moFrame.InnerRectangle.Size : aImage.Size));
            }
        }


        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="oCanvas">描画先</param>
        private Boolean DrawImage(Graphics oCanvas)
        {
            // 文字描画情報リセット
            ResetCharDrawInfo(oCanvas);

            // 描画エリア計算
            moLayerParamter.CalcAllArea(oCanvas);

            // Example: a 300x200 area with margins left 5, top 4, right 5, bottom 4 becomes the
            // rectangle (5, 4, 290, 192).
            Rectangle oInnerRect = new Rectangle(0, 0, moLayerParamter.DataListAreaSize.Width, moLayerParamter.DataListAreaSize.Height);

            oInnerRect.X += moLayerParamter.DataListAreaMargin.Left;
            oInnerRect.Y += moLayerParamter.DataListAreaMargin.Top;
            oInnerRect.Width -= moLayerParamter.DataListAreaMargin.Right + moLayerParamter.DataListAreaMargin.Left;
            oInnerRect.Height -= moLayerParamter.DataListAreaMargin.Bottom + moLayerParamter.DataListAreaMargin.Top;

            // If the margins use up the area, the method fails and re-arms mtIsFirstDraw, so the
            // next draw while printing repeats the scratch pass.
            if (oInnerRect.Width < 1 || oInnerRect.Height < 1)
            {
                mtIsFirstDraw = true;

                return false;
            }

            // 背景の塗りつぶし
            if (moFrame.Filled == true)
            {
                // Clear fills the whole clip region of the canvas, not just the inner rectangle,
                // and only when the frame is filled.
                oCanvas.Clear(moFrame.FrameBackgroundColor);
            }

            if (moFrame.Document.DocumentControl.DrawingPageType == Document.Control.DrawPageType.PrintLayout)
            {
                // PrintLayout用座標変換(テキスト=除外対象)
                System.Drawing.Drawing2D.GraphicsState oGState = oCanvas.Save();
                // The saved state is restored after the body draw, so the pixel unit, translation
                // and clip set here don't affect later drawing on the same canvas.
                oCanvas.PageUnit = GraphicsUnit.Pixel;
                oCanvas.TranslateTransform(oInnerRect.X, oInnerRect.Y);
                oCanvas.SetClip(new RectangleF(0, 0, oInnerRect.Width, oInnerRect.Height));

                moBodyDrawItem.Draw(oInnerRect, oCanvas);

                oCanvas.Restore(oGState);
            }
            else
            {
                // Outside print layout the body item draws with the canvas's current unit and
                // transform, and no clip is applied.
                moBodyDrawItem.Draw(oInnerRect, oCanvas);
            }

            // Only a successful draw clears the first-draw flag.
            mtIsFirstDraw = false;

            return true;
        }

        #region IDisposable メンバ

        /// <summary>
        /// [オーバライド可能なメソッド]オブジェクトの破棄
        /// </summary>
        /// <param name="tFlg">デストラクタからの破棄であるか</param>
        protected virtual void Dispose(Boolean tFlg)
        {
            // Only the body draw item is released, and only when called with true; the frame and
            // layer parameter are not disposed here.
            if (tFlg == true)
            {
                // 自身が確保しているリソースの解放
                if (moBodyDrawItem != null)
                {
                    moBodyDrawItem.Dispose();
                }
            }
        }
        /// <summary>
        /// オブジェクトの破棄
        /// </summary>
        public void Dispose()
        {
            // 自身の破棄
            this.Dispose(true);
            // ファイナライザーも呼ばれないようにする
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
