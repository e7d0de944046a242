/*
 * Builds the chart image for one frame from separately redrawn layers and handles that frame's
 * mouse, Shift-key and event input. Image() is the centre of the flow: event handlers and input
 * methods set layer flags through UpdateLayerFlag or RefreshLayer. On the next call, only the
 * flagged layers are cleared and redrawn, the DrawManager composes them into a cached bitmap, and
 * text overlays are painted onto that bitmap. The stored DPI (mfDpi) is shared by the DPI
 * conversion helpers, the zoom text and the zoom rescaling. Event subscriptions must be detached
 * from the old frame before FrameContAna is replaced, which InitEventRegist does.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.CalcSurf;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.CondDraw;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Events;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Drawing;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;
using Brasanor.Selrazo.Tims.Drawing.Scale;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using HandTool = Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame {
    public abstract partial class DisplayController : DisposableType, IEventCancellation, IDisplayController, IResultDrawControl, IElementSelectionControl {

        public Image Image(Graphics oGraphics) {
            // A DPI change forces every layer dirty and rescales the data zoom so the on-screen
            // magnification stays the same. For example, a zoom of 1.0 at 96 dpi becomes 1.0 / 96
            // * 144 = 1.5 at 144 dpi.
            if (mfDpi != oGraphics.DpiX) {
                this.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);
                this.DrawManager.SetSize(ImageDrawRectNoZoom(oGraphics).Size, oGraphics.DpiX, this.AllAreaDisplay);

                double lx = (double)this.DrawManager.XDataZoom / (double)mfDpi * oGraphics.DpiX;
                double ly = (double)this.DrawManager.YDataZoom / (double)mfDpi * oGraphics.DpiX;
                this.DrawManager.ZoomData(lx, ly);
                // mfDpi is updated only after the zoom is rescaled, because the ratio above needs
                // the old DPI value.
                mfDpi = oGraphics.DpiX;
            }

            // With no flags set, no drawing happens and the cached moImage from the last build is
            // returned unchanged.
            if (meUpdateLayer != E_LayerDrawFlag.None) {
                // When IsDrawManager is false, every layer is rebuilt, not just the flagged ones.
                if (IsDrawManager == false) {
                    meUpdateLayer = E_LayerDrawFlag.AllLayer;
                }
                this.DrawManager.SetSize(ImageDrawRectNoZoom(oGraphics).Size, oGraphics.DpiX, this.AllAreaDisplay);

                // Layers are tested one by one in a fixed order: grid, frame, result, selection,
                // then info. A layer whose flag is clear keeps its previous contents.
                if ((meUpdateLayer & E_LayerDrawFlag.GridLayer) != 0) {
                    DrawLayerGrid(oGraphics);
                }

                if ((meUpdateLayer & E_LayerDrawFlag.FrameLayer) != 0) {
                    DrawLayerFrame(oGraphics);
                }

                if ((meUpdateLayer & E_LayerDrawFlag.ResultLayer) != 0) {
                    DrawLayerResult();
                }

                if ((meUpdateLayer & E_LayerDrawFlag.SelectionLayer) != 0) {
                    DrawLayerSelection();
                }

                if ((meUpdateLayer & E_LayerDrawFlag.InfoLayer) != 0) {
                    DrawLayerInfo(oGraphics);
                }

                // The back colours are copied before CreateImage so the composed bitmap uses the
                // frame's current colours.
                this.DrawManager.InfoBackColor = this.FrameContAna.InfoBackColor;
                this.DrawManager.DataBackColor = this.FrameContAna.DataBackColor;

                // The previous bitmap is disposed before it is replaced, so only one composed
                // image is held at a time.
                if (moImage != null) {
                    moImage.Dispose();
                    moImage = null;
                }

                moImage = this.DrawManager.CreateImage(oGraphics);

                // The reference text and the error text are painted straight onto the new bitmap,
                // not onto a layer. They must run after CreateImage and are redrawn on every
                // rebuild.
                DrawRefDataInfo();

                DrawErrorInfo();
            }

            // The flags are cleared on both paths, so each request is drawn once.
            meUpdateLayer = E_LayerDrawFlag.None;

            return moImage;
        }

        /// <summary>
        /// Converts a device-scaled value back to 96-dpi units. At 144 dpi, 3 becomes 3 * 96 / 144
        /// = 2. GetWithDpiValue is the inverse and turns 2 back into 3.
        /// </summary>
        internal double GetWithOutDpiValue(double dValue) {
            return dValue * 96d / mfDpi;
        }

        internal double GetWithDpiValue(double dValue) {
            return dValue / 96d * mfDpi;
        }

        /// <summary>
        /// The base version only clears the grid layer and both scale strips to the background
        /// colours. Overrides can draw grid lines after calling it.
        /// </summary>
        public virtual void DrawLayerGrid(Graphics oGraphics) {
            using (Brush lbrBrush = new SolidBrush(FrameContAna.DataBackColor)) {
                DrawManager.GridLayer.Clear(lbrBrush);
            }

            DrawManager.HScaleItem.Clear(FrameContAna.InfoBackColor);
            DrawManager.VScaleItem.Clear(FrameContAna.InfoBackColor);
        }

        public virtual void DrawLayerFrame(Graphics oGraphics) {
            using (Brush lbrBrush = new SolidBrush(FrameContAna.DataBackColor)) {
                DrawManager.FrameLayer.Clear(lbrBrush);
            }
        }

        /// <summary>
        /// The layer is cleared first, then the manager draws every result into the Result target
        /// through ResultDrawControl, limited to the forms in FormDisplayList.
        /// </summary>
        public virtual void DrawLayerResult() {
            using (Brush lbrBrush = new SolidBrush(FrameContAna.DataBackColor)) {
                DrawManager.ResultLayer.Clear(lbrBrush);
            }

            // 実データの表示
            FrameContAna.ContAnaManager.Draw(ResultDrawControl, E_TargetLayer.Result, FrameContAna.DisplayMode, FormDisplayList());
        }

        /// <summary>
        /// Process previews, calculation points and the active dimension line are drawn only while
        /// a process is active. The group preview from the result control is drawn in every case.
        /// </summary>
        public virtual void DrawLayerSelection() {
            using (Brush lbrBrush = new SolidBrush(FrameContAna.DataBackColor)) {
                DrawManager.SelectionLayer.Clear(lbrBrush);
            }

            if (this.FrameContAna.ContAnaManager.ActiveProcess != null) {
                Preview(this.ResultDrawControl, E_TargetLayer.Selection);
                CalcPointView(this.ResultDrawControl, E_TargetLayer.Selection);
                DrawActiveDimensionLine();
            }

            FrameContAna.CtlContAnaResult.GroupPreview(this);
        }

        /// <summary>
        /// Expects ActiveProcess to be non-null, which DrawLayerSelection checks. The preview is
        /// skipped when PreviewVisibled is false, but the progress preview is always drawn.
        /// </summary>
        private void Preview(IResultDrawControl oResultDrawControl, E_TargetLayer eLayer) {
            if (this.FrameContAna.ContAnaManager.ActiveProcess.PreviewVisibled) {
                this.FrameContAna.ContAnaManager.ActiveProcess.Preview(oResultDrawControl, eLayer);
            }
            this.FrameContAna.ContAnaManager.ActiveProcess.ProgressPreview(oResultDrawControl, eLayer);
        }

        /// <summary>
        /// 極座標の目盛線描画
        /// </summary>
        protected virtual void DrawPolarTypeScale() {

        }

        /// <summary>画面表示用の文字列を作成する処理(オーバーライド用)</summary>
        protected virtual string DifferenceLineZoom() {
            // The base adds no text after the zoom string. Overrides can return extra text that
            // DrawLayerInfo appends to it.
            return string.Empty;
        }

        /// <summary>
        /// The info layer and top scale are cleared and the polar scale hook runs in every mode.
        /// The zoom text and the black border around ActiveBounds are skipped in all-area display.
        /// </summary>
        private void DrawLayerInfo(Graphics oGraphics) {
            using (Brush lbrBrush = new SolidBrush(FrameContAna.InfoBackColor)) {
                DrawManager.InfoLayer.Clear(lbrBrush);
            }

            DrawManager.TopScaleItem.Clear(FrameContAna.InfoBackColor);

            DrawPolarTypeScale();

            if (AllAreaDisplay != false) {
                return;
            }

            string sZoomString = GetDataZoomString(oGraphics);
            using (System.Drawing.Font lfont = FontManager.FontChange(9, FontStyle.Regular)) {
                // The text is centred vertically in the top margin and scaled by DPI. A top margin
                // of 20 at 144 dpi gives y = 20 * 0.5 * 1.5 = 15.
                var lPoint = new PointD(0, DrawManager.DataAreaMargins.Top * 0.5 * oGraphics.DpiX / 96);
                DrawManager.TopScaleItem.DrawText(sZoomString + DifferenceLineZoom(), lPoint, E_BasePoint.LC, lfont, Color.Black);
            }

            Rectangle lActiveBounds = DrawManager.ActiveBounds;
            // The border is 1 pixel at 96 dpi and widens with DPI, to 1.5 at 144 dpi.
            DrawManager.InfoLayer.DrawRectangle(lActiveBounds, Color.Black, (float)GetWithDpiValue(1), DashStyle.Solid);
        }

        /// <summary>
        /// 倍率文字列を作成します。
        /// </summary>
        protected string GetDataZoomString(Graphics oGraphics) {
            // The data zoom is divided by the DPI ratio so the shown value is DPI-independent. A
            // YDataZoom of 3 at 192 dpi shows as 1.5. The "0.##" format keeps at most two decimals
            // and drops trailing zeros, so 2.0 shows as "2".
            this.msMagVertValue = (this.DrawManager.YDataZoom / (oGraphics.DpiX / 96f)).ToString("0.##");
            this.msMagHorzValue = (this.DrawManager.XDataZoom / (oGraphics.DpiX / 96f)).ToString("0.##");

            StringBuilder sbMagValue = new StringBuilder();
            // Non-proportional zoom shows the vertical and horizontal values separately.
            // Proportional zoom shows only the vertical value under a single label. The result is
            // also stored in msMagValue.
            if (ZoomSettings.IsProportional == false) {
                sbMagValue.Append(ResManager.GetString("Res_VZoomValue"));
                sbMagValue.Append(": ");
                sbMagValue.Append(this.msMagVertValue);
                sbMagValue.Append("  ");
                sbMagValue.Append(ResManager.GetString("Res_HZoomValue"));
                sbMagValue.Append(": ");
                sbMagValue.Append(this.msMagHorzValue);
            } else {
                sbMagValue.Append(ResManager.GetString("Res_ZoomValue"));
                sbMagValue.Append(": ");
                sbMagValue.Append(this.msMagVertValue);
            }

            this.msMagValue = sbMagValue.ToString();
            return this.msMagValue;
        }

        /// <summary>
        /// Nothing is drawn when the list is empty. Otherwise the display name, a blank line and
        /// one line per message are drawn in red at (0, 5) on the composed bitmap, so this must run
        /// after CreateImage.
        /// </summary>
        private void DrawErrorInfo() {
            List<string> lList = this.moFrameContAna.ContAnaManager.ErrorMessageList();

            if (lList.Count != 0) {
                StringBuilder lsbSB = new StringBuilder();
                lsbSB.AppendLine(FrameContAna.ContAnaManager.DisplayName);
                lsbSB.AppendLine(string.Empty);
                foreach (string lsError in lList) {
                    lsbSB.AppendLine(lsError);
                }

                using (Font lFont = FontManager.FontChange(8, FontStyle.Regular)) {
                    using (Graphics lGraphics = Graphics.FromImage(moImage)) {
                        using (Brush lBrush = new SolidBrush(Color.Red)) {
                            lGraphics.DrawString(lsbSB.ToString(), lFont, lBrush, new PointF(0, 5));
                        }
                    }
                }
            }
        }

        /// <summary>測定値情報文字列作成処理 </summary>
        private string DisplayMeasData() {
            // Returns an empty string when the reference style is hidden or when no connected form
            // data is marked IsPoolData.
            string sMeasData = string.Empty;
            ParamStyleData loParamStyleData = FrameContAna.CondDrawContAna.CondReferenceInfoStyle.ParamStyleReferenceData;

            if (loParamStyleData.IsStyleDisp) {
                List<IFormData> loFormDataList = new List<IFormData>();

                // 表示対象のFormData出力
                foreach (FormDataInfo loFormDataInfo in FrameContAna.ContAnaManager.FormDataManager.FormDataInfoList) {

                    // ユーザーデータの場合
                    if (loFormDataInfo.ConnectionFormDataInfo != null && loFormDataInfo.ConnectionFormDataInfo.IsPoolData) {
                        IFormData loFormData = loFormDataInfo.ConnectionFormDataInfo.ConnectFormData;

                        if (loFormData != null) {
                            loFormDataList.Add(loFormData);
                        }
                    }
                }

                if (loFormDataList.Count != 0) {
                    // 出力文字列作成
                    sMeasData = Frame.MakeDataInfoString(loFormDataList);
                }
            }

            return sMeasData;
        }

        /// <summary>検出情報文字列作成処理 </summary>
        private string DisplayAnaData() {
            // The manager itself is passed as the single IFormData, so the text describes the
            // detection data, not the linked forms.
            string sAnaData = string.Empty;
            ParamStyleData loParamStyleData = FrameContAna.CondDrawContAna.CondReferenceInfoStyle.ParamStyleAnalysisData;

            if (loParamStyleData.IsStyleDisp) {

                // 出力文字列作成
                sAnaData = Frame.MakeDataInfoString(new List<IFormData> { this.FrameContAna.ContAnaManager });
            }

            return sAnaData;
        }

        /// <summary> 参照情報描画処理 </summary>
        private void DrawRefDataInfo() {
            // Reference text is not drawn in all-area display.
            if (AllAreaDisplay != false) {
                return;
            }

            // 測定値情報文字列作成
            string sMeasDatas = DisplayMeasData();

            // 検出情報文字列作成
            string sAnaData = DisplayAnaData();

            // 描画とテキスト存在チェック
            if (!string.IsNullOrEmpty(sMeasDatas) && !string.IsNullOrEmpty(sAnaData)) {
                // With both texts present, both are drawn from one X: the clip width minus the
                // wider text. With an 800-wide clip and widths of 300 and 250, both start at 500.
                // If the wider text does not fit, X stays 0. Only the Y values from the offset
                // methods are used here.
                ParamStyleData loMeasParamStyleData = FrameContAna.CondDrawContAna.CondReferenceInfoStyle.ParamStyleReferenceData;
                ParamStyleData loAnaParamStyleData = FrameContAna.CondDrawContAna.CondReferenceInfoStyle.ParamStyleAnalysisData;

                // グラフィック作成
                using (Graphics lgrGraphics = Graphics.FromImage(moImage)) {
                    // 参照情報の描画位置計算
                    Point lpMeasDrwPt = FrameContAna.CondDrawContAna.CondReferenceInfoStyle.OffsetDrawRef(lgrGraphics);
                    Point lpAnaDrwPt = FrameContAna.CondDrawContAna.CondReferenceInfoStyle.OffsetDrawAna(lgrGraphics);

                    // 描画処理
                    using (Font lMeasFont = loMeasParamStyleData.TextFont) {
                        using (Font lAnaFont = loAnaParamStyleData.TextFont) {
                            using (Brush lMeasBrush = new SolidBrush(loMeasParamStyleData.StyleColor)) {
                                using (Brush lAnaBrush = new SolidBrush(loAnaParamStyleData.StyleColor)) {

                                    SizeF lsMeasSizeInfo = lgrGraphics.MeasureString(sMeasDatas, lMeasFont);
                                    SizeF lsAnaSizeInfo = lgrGraphics.MeasureString(sAnaData, lAnaFont);
                                    // This X replaces the X of both offset points for the two
                                    // texts.
                                    float lfMeasDrwOffsetX = 0;

                                    float lfMaxAnaMeasWidth = Math.Max(lsMeasSizeInfo.Width, lsAnaSizeInfo.Width);
                                    // 右寄せの幅検証しつつ、描画位置設定
                                    if (lfMaxAnaMeasWidth < lgrGraphics.VisibleClipBounds.Width) {
                                        // 端の余白分もあけて描画する
                                        lfMeasDrwOffsetX = lgrGraphics.VisibleClipBounds.Width - lfMaxAnaMeasWidth;
                                    }
                                    // 測定値情報描画
                                    lgrGraphics.DrawString(sMeasDatas, lMeasFont, lMeasBrush, lfMeasDrwOffsetX, lpMeasDrwPt.Y);
                                    // 検出情報描画
                                    lgrGraphics.DrawString(sAnaData, lAnaFont, lAnaBrush, lfMeasDrwOffsetX, lpAnaDrwPt.Y);
                                }
                            }
                        }
                    }
                }

            } else if (!string.IsNullOrEmpty(sMeasDatas)) {
                // With only the measurement text, it is right-aligned when it fits. Otherwise the
                // X from OffsetDrawRef is kept, unlike the two-text case, which falls back to 0.
                ParamStyleData loParamStyleData = FrameContAna.CondDrawContAna.CondReferenceInfoStyle.ParamStyleReferenceData;
                // グラフィック作成
                using (Graphics lgrGraphics = Graphics.FromImage(moImage)) {
                    // 参照情報の描画位置計算
                    Point lpDrwPt = FrameContAna.CondDrawContAna.CondReferenceInfoStyle.OffsetDrawRef(lgrGraphics);

                    // 描画処理
                    using (Font lFont = loParamStyleData.TextFont) {
                        using (Brush lBrush = new SolidBrush(loParamStyleData.StyleColor)) {

                            SizeF lsSizeInfo = lgrGraphics.MeasureString(sMeasDatas, lFont);
                            if (lsSizeInfo.Width < lgrGraphics.VisibleClipBounds.Width) {
                                // 端の余白分もあけて描画する
                                lpDrwPt.X = (int)(lgrGraphics.VisibleClipBounds.Width - lsSizeInfo.Width);
                            }

                            lgrGraphics.DrawString(sMeasDatas, lFont, lBrush, lpDrwPt.X, lpDrwPt.Y);
                        }
                    }
                }

            } else if (!string.IsNullOrEmpty(sAnaData)) {
                // Same rule as the measurement-only case, using the analysis style and the
                // OffsetDrawAna position.
                ParamStyleData loParamStyleData = FrameContAna.CondDrawContAna.CondReferenceInfoStyle.ParamStyleAnalysisData;
                // グラフィック作成
                using (Graphics lgrGraphics = Graphics.FromImage(moImage)) {
                    // 参照情報の描画位置計算
                    Point lpDrwPt = FrameContAna.CondDrawContAna.CondReferenceInfoStyle.OffsetDrawAna(lgrGraphics);

                    // 描画処理
                    using (Font lFont = loParamStyleData.TextFont) {
                        using (Brush lBrush = new SolidBrush(loParamStyleData.StyleColor)) {

                            SizeF lsSizeInfo = lgrGraphics.MeasureString(sAnaData, lFont);
                            if (lsSizeInfo.Width < lgrGraphics.VisibleClipBounds.Width) {
                                // 端の余白分もあけて描画する
                                lpDrwPt.X = (int)(lgrGraphics.VisibleClipBounds.Width - lsSizeInfo.Width);
                            }

                            lgrGraphics.DrawString(sAnaData, lFont, lBrush, lpDrwPt.X, lpDrwPt.Y);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Detaches both the frame and document subscriptions and the calculation point input
        /// subscriptions.
        /// </summary>
        public void EventCancel() {
            InitFrameEventDelete();
            CalcPointInputEventDelete();
        }

        /// <summary>
        /// The old frame's handlers are removed while FrameContAna still points to it. After the
        /// assignment, the delete inside InitFrameEventRegist would act on the new frame instead.
        /// </summary>
        public void InitEventRegist(FrameContAna oFrameContAna) {
            if (this.FrameContAna != null) {
                this.InitFrameEventDelete();
            }

            this.FrameContAna = oFrameContAna;

            this.InitFrameEventRegist();
        }

        /// <summary>
        /// Public so the document-level zoom subscription can be removed on its own, without
        /// touching the frame handlers.
        /// </summary>
        public void InitFrameEventDeleteDocumentManager() {
            DocumentManager.ActiveDocument.ZoomChanged -= OnZoomChanged;
        }

        private void InitFrameEventRegist() {
            // Removing first means repeated registration never subscribes a handler twice. In C#,
            // removing a handler that was not added does nothing.
            InitFrameEventDelete();

            DocumentManager.ActiveDocument.ZoomChanged += OnZoomChanged;
            this.FrameContAna.FrameLocationSizeChanged += OnFrameSizeLocationChanged;
            this.FrameContAna.ContAnaManager.ChangeProcessListEvent += OnChangeProcessList;
            this.FrameContAna.ContAnaManager.FormDataManager.ChangeFormDataLinkEvent += OnChangeFormDataLink;
            this.FrameContAna.ContAnaManager.FormDataManager.ChangeFormVisibleEvent += OnChangeFormVisible;
            this.FrameContAna.ContAnaManager.ChangeDimensionLineEvent += OnChangeDimensionLine;
            this.FrameContAna.ContAnaManager.ChangeStatusEvent += OnChangeStatus;
            this.FrameContAna.ContAnaManager.UpdateLayerDrawEvent += OnUpdateLayerDraw;
        }

        private void InitFrameEventDelete() {
            InitFrameEventDeleteDocumentManager();
            this.FrameContAna.FrameLocationSizeChanged -= OnFrameSizeLocationChanged;
            this.FrameContAna.ContAnaManager.ChangeProcessListEvent -= OnChangeProcessList;
            this.FrameContAna.ContAnaManager.FormDataManager.ChangeFormDataLinkEvent -= OnChangeFormDataLink;
            this.FrameContAna.ContAnaManager.FormDataManager.ChangeFormVisibleEvent -= OnChangeFormVisible;
            this.FrameContAna.ContAnaManager.ChangeDimensionLineEvent -= OnChangeDimensionLine;
            this.FrameContAna.ContAnaManager.ChangeStatusEvent -= OnChangeStatus;
            this.FrameContAna.ContAnaManager.UpdateLayerDrawEvent -= OnUpdateLayerDraw;
        }

        /// <summary>
        /// Zoom changes are ignored while the frame control is hidden. Otherwise the control is
        /// updated and every layer is refreshed.
        /// </summary>
        private void OnZoomChanged(object sender, EventArgs e) {
            CtlFrameContAna lctlFrame = this.FrameContAna.FrameControl() as CtlFrameContAna;
            if (lctlFrame.Visible == true) {
                lctlFrame.OnZoomChanged();

                this.RefreshLayer(E_LayerDrawFlag.AllLayer);
            }
        }

        /// <summary>
        /// FrameContAnaを使用する外部の移動や大きさの変更を行ったことをクラス内に伝えます。
        /// </summary>
        public void FrameSizeLocationChanged(FrameContAna oFrameContAna, bool tSize) {
            // Lets outside callers reuse the event handler directly, with a null sender.
            this.OnFrameSizeLocationChanged(null,
                new FrameLocationSizeChangeEventArgs(oFrameContAna, tSize));
        }

        /// <summary>
        /// frameが移動または大きさを変えたときに発生するイベント。
        /// </summary>
        /// <param name="sender">イベントを発生させたコントロールを表すオブジェクト</param>
        /// <param name="e">イベントを要求するFrameインスタンスを渡すために使う
        /// FrameLocationSizeChangeEventArgs</param>
        private void OnFrameSizeLocationChanged(object sender, FrameEventArgs e) {
            FrameLocationSizeChangeEventArgs loLocationSizeChangeArgs = e as FrameLocationSizeChangeEventArgs;
            // Only size changes resize the draw manager and mark all layers. A location-only move
            // does nothing here.
            if (loLocationSizeChangeArgs.IsSizeChanged == true) {
                this.DrawManager.SetSize(this.FrameContAna.InnerSizePixel, AllAreaDisplay);
                UpdateLayerFlag(E_LayerDrawFlag.AllLayer);
            }
        }

        private void OnChangeProcessList(object sender, EventArgs e) {
            this.RefreshLayer(E_LayerDrawFlag.AllLayer);
        }

        private void OnChangeFormDataLink(object sender, EventArgs e) {
            this.RefreshLayer(E_LayerDrawFlag.AllLayer);
        }

        private void OnChangeFormVisible(object sender, EventArgs e) {
            this.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);
        }

        /// <summary>
        /// A dimension line change marks only the result layer, not all layers.
        /// </summary>
        private void OnChangeDimensionLine(object sender, EventArgs e) {
            this.UpdateLayerFlag(E_LayerDrawFlag.ResultLayer);
        }

        private void OnChangeStatus(object sender, EventArgs e) {
            this.RefreshLayer(E_LayerDrawFlag.AllLayer);
        }

        /// <summary>
        /// The flags carried by the event are passed through, so only the layers it names are
        /// redrawn.
        /// </summary>
        private void OnUpdateLayerDraw(object sender, LayerDrawEventArgs e) {
            this.RefreshLayer(e.LayerDrawFlag);
        }

        public void ShiftKey(bool tShiftKey) {
            // Repeated key reports with the same state do nothing.
            if (tShiftKey == this.mtShiftKey) {
                return;
            }

            // On press, every selected layout target resets its pending move.
            if (tShiftKey && !this.mtShiftKey) {
                this.mtShiftKey = tShiftKey;
                foreach (ILayoutTarget loItem in moLayoutTargetList) {
                    loItem.MoveReset();
                }
            }
            // On release, the last stored mouse move is replayed so positions are recalculated
            // without the Shift constraint.
            if (!tShiftKey && this.mtShiftKey) {
                this.mtShiftKey = tShiftKey;
                if (moReserveMouseEventArgs != null) {
                    MouseMove(moReserveMouseEventArgs);
                }
            }

            // The selection layer and status bar are refreshed after any real change of Shift
            // state.
            RefreshLayer(E_LayerDrawFlag.SelectionLayer);

            DisplayStatusBarComment();
        }

        public void MouseRightDown(Control sender, MouseEventArgs e) {
            CtlFrameContAna lctlFrameContAna = sender as CtlFrameContAna;
            if (lctlFrameContAna == null) {
                return;
            }

            // No context menu appears while a zoom, hand or drawing-centre operation is active.
            if (this.FrameContAna.ZoomControl.MouseZoomOperation) {
                return;
            }

            if (this.FrameContAna.HandControl.HandOperation) {
                return;
            }

            if (this.FrameContAna.DrawingCenterControl.DrawingCenterOperation) {
                return;
            }

            // Outside layout mode the normal menu is shown right away, with no hit-testing.
            if (!this.DisplayLayout) {
                lctlFrameContAna.NormalMenuDisplay(sender, e);
                return;
            }

            Point lResultPoint = lctlFrameContAna.GetConsideringClickPoint(e.X, e.Y);
            
            // In layout mode, clicks outside the data area show no menu.
            if (!DrawManager.ActiveBounds.Contains(lResultPoint)) {
                return;
            }
            // The adjusted click point is converted from graphic to data coordinates for the
            // layout search.
            PointD lLayout = DrawManager.GPtoDP(new PointD(lResultPoint));
            Point2d lLayoutPoint = new Point2d(lLayout.X, lLayout.Y);

            // シフトがない場合には要素の選択が外れる場合がある
            if ((moLayoutTargetList.Count) == 0 && (LayoutSearchSelect(lLayoutPoint))) {
                RefreshLayer(E_LayerDrawFlag.ResultLayer | E_LayerDrawFlag.SelectionLayer);
            }

            ContAnaMenuTool.OnChangeDisplayLayoutSetting();

            lctlFrameContAna.LayoutMenuDisplay(sender, e);
        }

        /// <summary>
        /// Clicks outside ActiveBounds are ignored. Zoom input is forwarded before the data point
        /// is computed, and the hand tool only switches to its grip mode. Outside layout mode, the
        /// click goes to calculation point input with a band sized for the current cursor type.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true)]
        public void MouseDown(object sender, MouseEventArgs e) {
            if (!DrawManager.ActiveBounds.Contains(new Point(e.X, e.Y))) {
                return;
            }

            if (this.FrameContAna.ZoomControl.MouseZoomOperation) {
                this.FrameContAna.ZoomControl.MouseDown(sender, e);
                return;
            }

            moMouseDownPoint = DrawManager.GPtoDP(new PointD(e.X, e.Y));
            Point2d loMouseDownPoint = new Point2d(moMouseDownPoint.X, moMouseDownPoint.Y);

            if (this.FrameContAna.HandControl.HandOperation) {
                this.FrameContAna.HandControl.HandMode = HandTool.E_HandMode.Grip;
                return;
            }

            if (this.FrameContAna.DrawingCenterControl.DrawingCenterOperation) {
                this.FrameContAna.DrawingCenterControl.MouseDown(sender, e);
                return;
            }

            if (!DisplayLayout) {
                CalcPointInput.MouseDown(this, loMouseDownPoint, CreateCursorInputBand(this.CalcPointInput.MousePointerType, loMouseDownPoint));
                return;
            }

            bool tSearch = false;
            
            // With no selection, the click tries to select. With Shift held, it tries to add a
            // target and otherwise falls back to LayoutSearchSelectClear. Without Shift, it
            // commits a pending move or clears the dimension line operation.
            if (moLayoutTargetList.Count == 0) {
                tSearch = LayoutSearchSelect(loMouseDownPoint);
            } else if (this.mtShiftKey) {
                tSearch = LayoutSearchSelect(loMouseDownPoint);
                if (!tSearch) {
                    tSearch = LayoutSearchSelectClear(loMouseDownPoint);
                }
            } else {
                if (moLayoutTargetList[moLayoutTargetList.Count - 1].IsMove) {
                    // The list is copied so the command keeps its own list of the moved targets.
                    List<ILayoutTarget> loMoveItem = new List<ILayoutTarget>();
                    foreach (var loItem in moLayoutTargetList) {
                        loMoveItem.Add(loItem);
                    }
                    var loCommandChangeLabelPosition = new CommandChangeElementLabelPosition(FrameContAna, loMoveItem);
                    // The move is executed and then added to the undo list. tSearch is false
                    // afterwards, so no refresh or menu update follows.
                    loCommandChangeLabelPosition.Execute();
                    FrameContAna.Document.DocumentControl.AddUndoCommand(loCommandChangeLabelPosition);
                    tSearch = false;
                } else {
                    ClearDimesionLineOperation();
                    tSearch = true;
                }
            }
            
            if (!tSearch) {
                return;
            }

            ContAnaMenuTool.OnChangeDisplayLayoutSetting();

            RefreshLayer(E_LayerDrawFlag.ResultLayer | E_LayerDrawFlag.SelectionLayer);

            // The result tree is synced to the most recently selected target.
            if (moLayoutTargetList.Count > 0) {
                FrameContAna.ChangeCtlContAnaResultSelectNode(moLayoutTargetList[moLayoutTargetList.Count-1].TargetElement);
            }
        }

        /// <summary>
        /// Converts the click to graphic coordinates and offsets it by half the band size. It
        /// converts the offset point back to data coordinates and uses the absolute differences,
        /// divided by DocumentZoom, as the band extents. The click's Z is compared with the
        /// converted point's Y. Cursor types not listed return null.
        /// </summary>
        internal CursorInputBand CreateCursorInputBand(E_CursorType eCursorType, IRPoint2d oClickPoint) {
            CursorInputBand loResult = null;
            PointD loAdjustPoint = DrawManager.DPtoGP(oClickPoint);
            switch (eCursorType) {
                // For the top-left cursors, width and height swap axes: half the height shifts X
                // and half the width shifts Y.
                case E_CursorType.InputRError_TopLeft:
                case E_CursorType.InputArc_TopLeft:
                    loAdjustPoint.X = (ErrorBandHeight / 2d) + loAdjustPoint.X;
                    loAdjustPoint.Y = (ErrorBandWidth / 2d) + loAdjustPoint.Y;
                    loAdjustPoint = DrawManager.GPtoDP(loAdjustPoint);
                    loResult = new CursorInputBand(Math.Abs(oClickPoint.Z - loAdjustPoint.Y) / DocumentZoom, Math.Abs(oClickPoint.X - loAdjustPoint.X) / DocumentZoom);
                    break;
                // For the other cursors, half the width shifts X and half the height shifts Y.
                // With a width of 10 and a height of 6, the graphic point moves by 5 and 3.
                case E_CursorType.InputRError:
                case E_CursorType.InputArc:
                    loAdjustPoint.X = (ErrorBandWidth / 2d) + loAdjustPoint.X;
                    loAdjustPoint.Y = (ErrorBandHeight / 2d) + loAdjustPoint.Y;
                    loAdjustPoint = DrawManager.GPtoDP(loAdjustPoint);
                    loResult = new CursorInputBand(Math.Abs(oClickPoint.Z - loAdjustPoint.Y) / DocumentZoom, Math.Abs(oClickPoint.X - loAdjustPoint.X) / DocumentZoom);
                    break;
            }
            return loResult;
        }
    }
}
