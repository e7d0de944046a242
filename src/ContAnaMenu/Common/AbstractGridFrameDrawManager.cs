/*
 * Fills a DataGridView with rows and paints it as a result grid. On screen the grid is painted
 * into cached bitmaps; when printing it is drawn straight onto the print canvas. DrawGraph is the
 * entry point: IsRedrawCheck decides whether to rebuild, and a rebuild runs DrawGridArea, then
 * DrawFrameImage, then PasteGraphImage. DrawGridArea resets the rows and counters, applies
 * DataGridViewSetting, and adds the info rows (DrawDataInfo) before the subclass rows (DrawTitle,
 * DrawDataList). Subclass rows call IsDataGridViewDraw, MakeValueUnit and DataGridViewDrawAddLine,
 * which share the line count and the accumulated row height. On the first rebuild the control is
 * forced visible and UpdateDisplayData fills the data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Statistics;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common
{
    /// <summary>
    /// グリッドフレーム描画マネージャ
    /// </summary>
    public abstract class AbstractGridFrameDrawManager : DisposableType
    {
        #region ----- Constant -----

        /// <summary>
        /// Column indexes into the grid. Each unit column sits at its value column plus one, which
        /// MakeValueUnit relies on. ColumsOverUnit (13) is the last index and is also stored as the
        /// Tag of the info-row text cells in DrawDataInfo.
        /// </summary>
        public const int ColumsJudge = 0;
        public const int ColumsSymbol = 1;
        public const int ColumsActualValue = 2;
        public const int ColumsActualUnit = 3;
        public const int ColumsNominalValue = 4;
        public const int ColumsNominalUnit = 5;
        public const int ColumsDeviationValue = 6;
        public const int ColumsDeviationUnit = 7;
        public const int ColumsUpperValue = 8;
        public const int ColumsUpperUnit = 9;
        public const int ColumsLowerValue = 10;
        public const int ColumsLowerUnit = 11;
        public const int ColumsOverValue = 12;
        public const int ColumsOverUnit = 13;
        #endregion

        #region ----- Field -----
        /// <summary>フレームクラス</summary>
        private AbstractGridFrame moAbstractGridFrame;
        /// <summary>フレーム画像</summary>
        [UsingAttribute]
        private Image moFrameImage;
        /// <summary>DataGridView描画画像</summary>
        [UsingAttribute]
        private Image moDataGridViewImage;
        /// <summary>DPI数確認用</summary>
        private float mfDpi;
        /// <summary>
        /// Stays true until DrawGraph finishes its first rebuild. While it is true, the control is
        /// forced visible around the rebuild and DrawGridArea calls UpdateDisplayData.
        /// </summary>
        private bool mtIsFirstDraw = true;
        /// <summary>操作表示用判定</summary>
        private bool mtIsStatusDisplay;
        /// <summary>DataGridView総行数</summary>
        private int miAllDataGridViewLineCount;
        /// <summary>行高さ</summary>
        private int miRowHeight;
        #endregion

        #region ----- Abstract Methods -----
        /// <summary>
        /// DrawTitle and DrawDataList run after DrawDataInfo in DrawGridArea, so their rows stack
        /// below the info rows. tIsImageDraw is true on the screen bitmap path; on the print path
        /// it is the frame's IsImageFrame.
        /// </summary>
        protected abstract void DrawTitle(Graphics oGraphics, bool tIsImageDraw);
        protected abstract void DrawDataList(Graphics oGraphics, bool tIsImageDraw);
        /// <summary>
        /// Within this class it is called only from DrawGridArea, and only on the first rebuild.
        /// </summary>
        public abstract void UpdateDisplayData();
        /// <summary>
        /// Runs after the rows are cleared and before any row is added, so DrawDataInfo reads the
        /// final visibility of the judge column.
        /// </summary>
        protected abstract void SetColumnVisible();
        /// <summary>
        /// Supplies font, colour and on/off state for the two info rows that DrawDataInfo builds.
        /// The texts come from ReferenceFormData and AnalysisFormData.
        /// </summary>
        protected internal abstract CondDraw.CondReferenceInfoStyle CondReferenceInfoStyle { get; }
        protected internal abstract string ReferenceFormData();
        protected internal abstract string AnalysisFormData();
        #endregion

        #region ----- Properties -----
        /// <summary>基底フレーム</summary>
        protected AbstractGridFrame AbstractGridFrame { get { return moAbstractGridFrame; } }
        /// <summary>フレーム表示操作コントロール</summary>
        protected CtlFrameResult CtlFrameResult { get { return (CtlFrameResult)this.AbstractGridFrame.FrameControl(); } }
        /// <summary>DataGridView</summary>
        protected MLangNormalDataGridView DataGridView { get { return this.CtlFrameResult.DataGridView; } }
        /// <summary>フレーム画像</summary>
        public Image FrameImage { get { return moFrameImage; } }
        /// <summary>DataGridView描画画像</summary>
        public Image DataGridViewImage { get { return moDataGridViewImage; } }
        /// <summary>操作表示用判定</summary>
        public bool IsStatusDisplay { get { return mtIsStatusDisplay; } set { mtIsStatusDisplay = value; } }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrame">操作内容の履歴等を保有</param>
        protected AbstractGridFrameDrawManager(AbstractGridFrame oFrame)
        {
            moAbstractGridFrame = oFrame;
            // 96 is only the starting value. DrawGraph replaces it with the canvas DpiX before any
            // rebuild, and DrawDataInfo divides by it when scaling row heights.
            mfDpi = 96;
        }
        /// <summary>
        /// DataGridView描画判定
        /// </summary>
        protected bool IsDataGridViewDraw()
        {
            // Every candidate row is counted, including skipped ones, so the total becomes
            // AllDisplayRecordCount. Example with DisplayLinePosition 3: calls one to three return
            // false, and the fourth returns true if the accumulated row height is still below the
            // grid height. Once the height fills the grid, every later call returns false but
            // still counts.
            miAllDataGridViewLineCount++;
            //表示可能エリア以上なら描画しない
            if (this.miRowHeight >= DataGridView.Height) return false;
            //表示設定の行位置を下回っていたら描画しない
            if (miAllDataGridViewLineCount <= AbstractGridFrame.DisplayLinePosition) return false;
            return true;
        }
        /// <summary>
        /// DataGridViewに行を追加
        /// </summary>
        /// <param name="oGraphics"></param>
        protected void DataGridViewDrawAddLine(Graphics oGraphics, bool tIsImageDraw)
        {
            // Same as the three-argument overload with auto-resize turned on.
            DataGridViewDrawAddLine(oGraphics, true, tIsImageDraw);
        }
        /// <summary>
        /// DataGridViewに行を追加
        /// </summary>
        /// <param name="oGraphics"></param>
        /// <param name="tAutoResize">オートリサイズ実施判定</param>
        protected void DataGridViewDrawAddLine(Graphics oGraphics, bool tAutoResize, bool tIsImageDraw)
        {
            //行の高さを決められた幅に収まるように調整
            if (tAutoResize) DataGridView.AutoResizeRow(DataGridView.Rows.Count - 1);
            #region #### GridLine描画 ####
            // Acts on the last row, so the row must be added and filled just before this call. The
            // auto-resize runs first so that the resized height is the one added to miRowHeight,
            // which IsDataGridViewDraw compares against the grid height.
            CtlFrameResult.DrawGridLine(DataGridView, DataGridView.Rows.Count - 1, oGraphics, this.moAbstractGridFrame.Filled, tIsImageDraw);
            #endregion
            //既に表示している行の高さ
            this.miRowHeight += DataGridView.Rows[DataGridView.Rows.Count - 1].Height;
        }
        /// <summary>
        /// セルに値、単位を挿入
        /// </summary>
        /// <param name="iColumIndex">列インデックス</param>
        /// <param name="sValue">測定値</param>
        /// <param name="sUnit">単位</param>
        protected void MakeValueUnit(int iColumIndex, string sValue, string sUnit)
        {
            // A null or empty value clears both cells, so a unit never appears without its value.
            // Both writes go to the last row, and iColumIndex must be a value column with its unit
            // column at iColumIndex + 1.
            if (!string.IsNullOrEmpty(sValue))
            {
                DataGridView.Rows[DataGridView.Rows.Count - 1].Cells[iColumIndex].Value = sValue;
                DataGridView.Rows[DataGridView.Rows.Count - 1].Cells[iColumIndex + 1].Value = sUnit;
            }
            else
            {
                DataGridView.Rows[DataGridView.Rows.Count - 1].Cells[iColumIndex].Value = string.Empty;
                DataGridView.Rows[DataGridView.Rows.Count - 1].Cells[iColumIndex + 1].Value = string.Empty;
            }
            // Alignment is set in both branches: the value is right-aligned and the unit
            // left-aligned, so they meet at the shared column edge.
            DataGridView.Rows[DataGridView.Rows.Count - 1].Cells[iColumIndex].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridView.Rows[DataGridView.Rows.Count - 1].Cells[iColumIndex + 1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }
        /// <summary>
        /// 再描画判定
        /// </summary>
        private bool IsRedrawCheck(Graphics oCanvas)
        {
            // A rebuild is needed if any one of these holds: the frame is flagged, no cached image
            // exists, the DPI changed since the last build, the grid is hidden while cell borders
            // are still Single (DataGridViewSetting sets None in that case), or the output is
            // print.
            if (this.AbstractGridFrame.IsRedraw) return true;
            if (moFrameImage == null) return true;
            if (oCanvas.DpiX != mfDpi) return true;
            if (!this.CtlFrameResult.Visible && !this.AbstractGridFrame.DisplayGrid && DataGridView.CellBorderStyle == DataGridViewCellBorderStyle.Single) return true;
            // Printing always rebuilds because the print path draws directly and keeps no image;
            // DrawFrameImage drops the cached image in that case.
            if (moAbstractGridFrame.Document.DocumentControl.DrawingPageType == DrawPageType.Print) return true;
            return false;
        }
        /// <summary>
        /// グラフ描画
        /// </summary>
        /// <param name="oCanvas"></param>
        public void DrawGraph(Graphics oCanvas)
        {
            #region #### frame画像作成 ####
            // When no rebuild is needed, only the cached frame image is pasted at the end.
            if (this.IsRedrawCheck(oCanvas))
            {
                //DPIの設定
                mfDpi = oCanvas.DpiX;
                // The visibility forced here is undone after DrawFrameImage, in the matching block
                // below.
                if (this.mtIsFirstDraw)
                {
                    //DataGridViewの表示がVisibleでないと意味不明なエラーが発生するので、強制的にVisibleにする
                    this.CtlFrameResult.IsDrawingVisible = true;
                    this.CtlFrameResult.Visible = true;
                }
                //ドローイング前処理
                CtlFrameResult.DrawPreProcess();
                //背景描画
                DrawGridArea(oCanvas);
                //画像対象判定用表示行数取得
                this.AbstractGridFrame.AllDisplayRecordCount = this.miAllDataGridViewLineCount;
                // The line count is stored just before this, so it is current when FitDisplay
                // runs. After FitDisplay the grid is rebuilt from the new position. Clearing the
                // flag makes this a one-time adjustment.
                if (this.AbstractGridFrame.FitDisplayFlag)
                {
                    //スクロールバー表示位置調整
                    CtlFrameResult.FitDisplay();
                    this.AbstractGridFrame.FitDisplayFlag = false;
                    //背景再描画
                    DrawGridArea(oCanvas);
                }
                //フレーム画像作成
                DrawFrameImage(oCanvas);
                //再描画判定用変数を更新
                this.AbstractGridFrame.IsRedraw = oCanvas.DpiX != 96;
                // The assignment above leaves IsRedraw true on any canvas whose DpiX is not 96, so
                // those canvases rebuild on every call. At 96 DPI the cache is reused until
                // another condition in IsRedrawCheck applies. Clearing mtIsFirstDraw stops both
                // the forced visibility and the UpdateDisplayData call on later rebuilds.
                if (this.mtIsFirstDraw)
                {
                    //DataGridViewの表示を元に戻す
                    this.CtlFrameResult.Visible = false;
                    this.CtlFrameResult.IsDrawingVisible = false;
                    this.mtIsFirstDraw = false;
                }
                //ドローイング後処理
                CtlFrameResult.DrawAfterProcess();
            }
            #endregion
            #region #### 描画位置への画像貼り付け ####
            // On print the data was already drawn onto the canvas in DrawGridArea, and
            // DrawFrameImage kept no image to paste.
            if (moAbstractGridFrame.Document.DocumentControl.DrawingPageType != DrawPageType.Print) PasteGraphImage(oCanvas);
            #endregion
        }
        /// <summary>
        /// 値・グリッドエリア描画
        /// </summary>
        /// <param name="oCanvas"></param>
        private void DrawGridArea(Graphics oCanvas)
        {
            //ユーザーコントロールのサイズが0だとGraphicsがnewできないため 仮設置
            if (this.DataGridView.Size.Width == 0 || this.DataGridView.Size.Height == 0) DataGridView.Size = new Size(1, 1);
            //描画用設定
            DataGridViewSetting();
            // Each rebuild starts from row zero. IsDataGridViewDraw and DataGridViewDrawAddLine
            // accumulate into these counters, and HeaderInfoLine counts the info rows added by
            // DrawDataInfo.
            DataGridView.Rows.Clear();
            miAllDataGridViewLineCount = 0;
            miRowHeight = 0;
            this.CtlFrameResult.HeaderInfoLine = 0;
            //データセット
            if (mtIsFirstDraw) UpdateDisplayData();
            // Runs before DrawDataInfo because that method reads the judge column's Visible state
            // to choose its start column.
            this.SetColumnVisible();
            //フレーム画像作成
            if (moAbstractGridFrame.Document.DocumentControl.DrawingPageType == DrawPageType.Print)
            {
                //データ用画像を廃棄
                if (moDataGridViewImage != null)
                {
                    // The print path draws directly onto the canvas, so the cached data bitmap is
                    // released instead of being rebuilt.
                    moDataGridViewImage.Dispose();
                    moDataGridViewImage = null;
                }
                //Filled時は背景色で塗りつぶす
                if (this.moAbstractGridFrame.Filled) oCanvas.Clear(moAbstractGridFrame.FrameBackgroundColor);
                //グラフィックスオブジェクトの状態を保存
                var oState = oCanvas.Save();
                //座標変更
                oCanvas.PageUnit = GraphicsUnit.Display;
                // The saved state is restored afterwards, so the caller's transform and clip are
                // unchanged. Moving the origin to the grid location lets rows drawn in grid-local
                // coordinates land in place, and the clip cuts off anything beyond the grid size.
                oCanvas.TranslateTransform(DataGridView.Location.X, DataGridView.Location.Y);
                //クリッピング
                oCanvas.SetClip(new RectangleF(0, 0, DataGridView.Width, DataGridView.Height));
                //データ描画
                DrawDataInfo(oCanvas, moAbstractGridFrame.IsImageFrame);
                // The order matters because the row count and height accumulate across all three
                // calls: info rows come first, then the title, then the data rows.
                DrawTitle(oCanvas, moAbstractGridFrame.IsImageFrame);
                DrawDataList(oCanvas, moAbstractGridFrame.IsImageFrame);
                //デバイスコンテキストを元に戻す
                oCanvas.Restore(oState);
            }
            else
            {
                //データ画像を作成し、描画
                if (moDataGridViewImage != null) moDataGridViewImage.Dispose();
                // The previous bitmap is disposed just above so its GDI resources are not held.
                // Each side is derived from the grid size through
                // ContAnaDrawTool.ConvertResolution with that axis's DPI, and the bitmap is tagged
                // with the canvas DPI.
                moDataGridViewImage = new Bitmap(ContAnaDrawTool.ConvertResolution(oCanvas.DpiX, DataGridView.Size.Width, true), ContAnaDrawTool.ConvertResolution(oCanvas.DpiY, DataGridView.Size.Height, true));
                ((Bitmap)moDataGridViewImage).SetResolution(oCanvas.DpiX, oCanvas.DpiY);
                // The screen path always passes true for image drawing, so DrawDataInfo uses its
                // DPI-scaled row height here.
                using (Graphics oImageCanvas = Graphics.FromImage(moDataGridViewImage))
                {
                    DrawDataInfo(oImageCanvas, true);
                    DrawTitle(oImageCanvas, true);
                    DrawDataList(oImageCanvas, true);
                }
            }

        }

        /// <summary>
        /// DataGridViewFrameの画像を作成
        /// </summary>
        /// <param name="oCanvas"></param>
        private void DrawFrameImage(Graphics oCanvas)
        {
            //画像の貼り付けを行うのが印刷用の場合は廃棄して終了
            if (moAbstractGridFrame.Document.DocumentControl.DrawingPageType == DrawPageType.Print)
            {
                // Dropping the image on print makes IsRedrawCheck's null check force a full
                // rebuild on the next screen draw.
                if (moFrameImage != null)
                {
                    moFrameImage.Dispose();
                    moFrameImage = null;
                }
                return;
            }

            // The inner frame size in pixels for this canvas; it becomes the size of the frame
            // bitmap.
            Size oInnerSize = AbstractGridFrame.InnerSizePixelGraphics(oCanvas);
            //値・グリッド付画像作成
            if (moFrameImage != null) moFrameImage.Dispose();
            // A new bitmap is made on every rebuild, and the previous one is disposed just above.
            moFrameImage = new Bitmap(oInnerSize.Width, oInnerSize.Height);
            (moFrameImage as Bitmap).SetResolution(oCanvas.DpiX, oCanvas.DpiY);
            // Relies on moDataGridViewImage having just been built by DrawGridArea on the screen
            // path. The background is cleared with the frame colour, then the data image is placed
            // at the grid location converted for each axis's DPI.
            using (Graphics oTarget = Graphics.FromImage(moFrameImage))
            {
                //枠線と背景
                oTarget.Clear(AbstractGridFrame.FrameBackgroundColor);
                //値をDataGridViewの位置に貼り付け
                oTarget.DrawImage(moDataGridViewImage, new Point(ContAnaDrawTool.ConvertResolution(oCanvas.DpiX, DataGridView.Location.X, true), ContAnaDrawTool.ConvertResolution(oCanvas.DpiY, DataGridView.Location.Y, true)));
            }

            //Filledでない時に背景を透過させる
            if (!this.moAbstractGridFrame.Filled)
            {
                (moFrameImage as Bitmap).MakeTransparent(moAbstractGridFrame.FrameBackgroundColor);
                (moFrameImage as Bitmap).SetResolution(oCanvas.DpiX, oCanvas.DpiY);
            }
        }

        /// <summary>
        /// 値付きグリッド貼り付け
        /// </summary>
        /// <param name="oCanvas"></param>
        private void PasteGraphImage(Graphics oCanvas)
        {
            // The cached image and the frame number are drawn only while the control is not
            // visible; otherwise nothing is pasted.
            if (!CtlFrameResult.Visible)
            {
                //描画
                oCanvas.DrawImage(moFrameImage, 0, 0, new Rectangle(0, 0, moFrameImage.Width, moFrameImage.Height), GraphicsUnit.Pixel);
                //フレーム番号表示
                Size oInnerSize = AbstractGridFrame.InnerSizePixelGraphics(oCanvas);
                // The label shows the frame's one-based position in the statistics frame list; for
                // example, index 0 gives "[C_1]". A frame not in the list (IndexOf returns -1)
                // gets no label.
                int iIndex = (moAbstractGridFrame.Document.StatisticsManager.ContAnaManager.Info as StatisticsFrameInfo).List.IndexOf(moAbstractGridFrame);
                if (iIndex != -1)
                {
                    iIndex++;
                    string sptFrameNo = "[C_" + iIndex.ToString() + "]";
                    using (Font oFrameNoFont = FontManager.FontChange(8, FontStyle.Regular, GraphicsUnit.Point))
                    {
                        // The measured text size is rounded up, and the label's left edge is the
                        // inner width minus that width, so the label is right-aligned at the top.
                        Size optFrameNoFontSize = Size.Ceiling(oCanvas.MeasureString(sptFrameNo, oFrameNoFont));
                        PointF ptBasePoint = new PointF(oInnerSize.Width - optFrameNoFontSize.Width, 0);
                        oCanvas.DrawString(sptFrameNo, oFrameNoFont, Brushes.Black, ptBasePoint);
                    }
                }
            }

        }

        /// <summary>
        /// dataGridViewの設定を描画用に変更
        /// </summary>
        private void DataGridViewSetting()
        {
            //背景色
            DataGridView.DefaultCellStyle.BackColor = this.AbstractGridFrame.FrameBackgroundColor;
            // The grid, its cells and the control all use the frame background colour. That is the
            // colour DrawFrameImage clears with and, when the frame is not Filled, turns
            // transparent.
            DataGridView.BackgroundColor = this.AbstractGridFrame.FrameBackgroundColor;
            this.CtlFrameResult.BackColor = this.AbstractGridFrame.FrameBackgroundColor;
            //フォント
            this.DataGridView.DefaultCellStyle.Font = this.AbstractGridFrame.FontStyleDataInfo.TextFont;
            this.DataGridView.DefaultCellStyle.ForeColor = this.AbstractGridFrame.FontStyleDataInfo.FontColor;
            //目盛線の描画設定
            if (this.AbstractGridFrame.DisplayGrid)
            {
                // With the grid shown, cells get black single-line borders and the grid itself
                // gets a single border.
                DataGridView.GridColor = Color.Black;
                DataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                DataGridView.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                // Setting None here is what IsRedrawCheck's Single-border check depends on.
                DataGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
                DataGridView.BorderStyle = BorderStyle.None;
            }
        }

        /// <summary>
        /// Adds up to two info rows, reference then analysis, each only when its style is enabled.
        /// Each row's text sits in one cell: the judge column, or the symbol column when judge is
        /// hidden. These rows bypass IsDataGridViewDraw, so they add to the row height but not to
        /// the line count.
        /// </summary>
        private void DrawDataInfo(Graphics oGraphics, bool tIsImageDraw)
        {
            //判定列の表示有無
            bool tIsFilledTrue = DataGridView.Columns[ColumsJudge].Visible;
            //=====================================================
            //対象データ表示【行】
            if (this.CondReferenceInfoStyle.ParamStyleReferenceData.IsStyleDisp == true)
            {
                // HeaderInfoLine gains one for each info row added.
                this.DataGridView.Rows.Add();
                int iBaseLineIndex = DataGridView.Rows.Count - 1;
                //描画線の枚数を算出用
                this.CtlFrameResult.HeaderInfoLine++;
                //文字書き込み開始位置のヘッダーインデックス
                int iBaseHeaderIndex = ColumsJudge;
                //判定列が非表示なら１つ右のColumnからデータを描画する。
                if (!tIsFilledTrue)
                {
                    // When the judge column is hidden, its cell is blanked with Tag 0 and the text
                    // moves one column to the right.
                    this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Value = string.Empty;
                    this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Tag = 0;
                    iBaseHeaderIndex = ColumsSymbol;
                }
                this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Value = this.ReferenceFormData();
                // The text cell is tagged with ColumsOverUnit (13), the last column index.
                this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Tag = ColumsOverUnit;
                this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Style.Font = this.CondReferenceInfoStyle.ParamStyleReferenceData.TextFont;
                this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Style.ForeColor = this.CondReferenceInfoStyle.ParamStyleReferenceData.StyleColor;
                //行の高さを文字サイズに合わせる
                if (tIsImageDraw)
                {
                    // The measured height is converted from canvas DPI to 96 units; for example,
                    // 30 at 144 DPI gives ceil(30 / 144 * 96) = 20.
                    this.DataGridView.Rows[iBaseLineIndex].Height = (int)Math.Ceiling(oGraphics.MeasureString(DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Value as string, this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Style.Font).Height / mfDpi * 96);
                }
                else
                {
                    this.DataGridView.Rows[iBaseLineIndex].Height = Size.Ceiling(oGraphics.MeasureString(DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Value as string, DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Style.Font)).Height;
                    // The extra pixel with the grid shown goes only to the last info row. This row
                    // gets it only when no analysis row follows.
                    if (this.AbstractGridFrame.DisplayGrid && !this.CondReferenceInfoStyle.ParamStyleAnalysisData.IsStyleDisp) this.DataGridView.Rows[iBaseLineIndex].Height += 1;
                }
                // Auto-resize is off so that the measured height set above is kept.
                DataGridViewDrawAddLine(oGraphics, false, tIsImageDraw);
                // The text is cleared right after DataGridViewDrawAddLine has processed the row;
                // the row, its Tag and its style stay in the grid.
                this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Value = string.Empty;
            }
            //=====================================================
            //解析結果表示【行】
            if (this.CondReferenceInfoStyle.ParamStyleAnalysisData.IsStyleDisp == true)
            {
                // Mirrors the reference row, but uses AnalysisFormData and the analysis style.
                this.DataGridView.Rows.Add();
                int iBaseLineIndex = DataGridView.Rows.Count - 1;
                //描画線の枚数を算出用
                this.CtlFrameResult.HeaderInfoLine++;
                //文字書き込み開始位置のヘッダーインデックス
                int iBaseHeaderIndex = ColumsJudge;
                //判定列が非表示なら１つ右のColumnからデータを描画する。
                if (!tIsFilledTrue)
                {
                    this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Value = string.Empty;
                    this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Tag = 0;
                    iBaseHeaderIndex = ColumsSymbol;
                }
                this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Value = this.AnalysisFormData();
                this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Tag = ColumsOverUnit;
                this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Style.Font = this.CondReferenceInfoStyle.ParamStyleAnalysisData.TextFont;
                this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Style.ForeColor = this.CondReferenceInfoStyle.ParamStyleAnalysisData.StyleColor;
                //行の高さを文字サイズに合わせる
                if (tIsImageDraw)
                {
                    this.DataGridView.Rows[iBaseLineIndex].Height = (int)Math.Ceiling(oGraphics.MeasureString(DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Value as string, this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Style.Font).Height / mfDpi * 96);
                }
                else
                {
                    this.DataGridView.Rows[iBaseLineIndex].Height = Size.Ceiling(oGraphics.MeasureString(DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Value as string, DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Style.Font)).Height;
                    // This is always the last info row, so it always gets the extra pixel when the
                    // grid is shown.
                    if (this.AbstractGridFrame.DisplayGrid) this.DataGridView.Rows[iBaseLineIndex].Height += 1;
                }
                DataGridViewDrawAddLine(oGraphics, false, tIsImageDraw);
                this.DataGridView.Rows[iBaseLineIndex].Cells[iBaseHeaderIndex].Value = string.Empty;
            }
        }
    }
}
