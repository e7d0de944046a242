/*
 * Builds the nominal-data editing view out of three view controls (a horizontal ruler strip, a
 * vertical ruler strip and a data area with four stacked layers for grid, form points, permission
 * lines and segment selection) and flattens them into one bitmap on demand. Data arrives through
 * UpdateDrawData, UpdateSegmentSelection and UpdatePointSelection, which hand it to the draw
 * items. Zoom and scroll calls move the data view and the matching ruler together, then pull the
 * visible window back inside DataArea. Sizing, zooming, scrolling and new data only set
 * mtNeedFullRedraw; the repaint happens the next time CreateImage runs, while Refresh redraws just
 * the layers whose draw items report updates.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.DrawItems;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.EditDisplayCond;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.ToolBar;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Drawing;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl
{
    /// <summary>
    /// ノミナルデータ描画管理クラス
    /// </summary>
    public class NomDataDrawManager : DisposableType
    {
        /// <summary>
        /// 最大拡大率
        /// </summary>
        protected const double MaxZoomValue = 10000000.0;
        /// <summary>
        /// 最小拡大率
        /// </summary>
        protected const double MinZoomValue = 0.01;

        /// <summary>
        /// Hルーラの縦幅
        /// </summary>
        private const int HRollerHeight = 25;
        /// <summary>
        /// Vルーラの横幅
        /// </summary>
        private const int VRoollerWidth = 30;

        /// <summary>
        /// データ表示領域のレイヤマージン
        /// </summary>
        private static readonly Margins DataAreaMargins = new Margins(VRoollerWidth, 0, HRollerHeight, 0);
        /// <summary>
        /// Vルーラのレイヤマージン
        /// </summary>
        private static Margins VRollerMargins = new Margins(0, 0, HRollerHeight, 0);
        /// <summary>
        /// Hルーラのレイヤマージン
        /// </summary>
        private static Margins HRollerMargins = new Margins(VRoollerWidth, 0, 0, 0);

        /// <summary>
        /// データ表示領域のX軸定義
        /// </summary>
        private static AxisSettings DataXAxis = new AxisSettings(E_DataUnit.Millimeter,
                                                                 new Range(),
                                                                 false,
                                                                 E_AxisZeroOffsetType.Both,
                                                                 0.5f,
                                                                 0);

        /// <summary>
        /// データ表示領域のY軸定義
        /// </summary>
        private static AxisSettings DataYAxis = new AxisSettings(E_DataUnit.Millimeter,
                                                                 new Range(),
                                                                 true,
                                                                 E_AxisZeroOffsetType.Both,
                                                                 0.5f,
                                                                 0);

        /// <summary>
        /// Hルーラのレイヤ
        /// </summary>
        private readonly IDrawControl moHRollerLayer;
        /// <summary>
        /// Vルーラのレイヤ
        /// </summary>
        private readonly IDrawControl moVRollerLayer;
        /// <summary>
        /// グリッドレイヤ
        /// </summary>
        private readonly IDrawControl moGridLayer;
        /// <summary>
        /// データレイヤ
        /// </summary>
        private readonly IDrawControl moFormLayer;
        /// <summary>
        /// 許容幅ラインレイヤ
        /// </summary>
        private readonly IDrawControl moPermitionLayer;
        /// <summary>
        /// セグメント選択レイヤ
        /// </summary>
        private readonly IDrawControl moSegmentSelectionLayer;

        /// <summary>
        /// Hルーラ表示領域
        /// </summary>
        [Using]
        private readonly ViewControl moHRollerViewControl;
        /// <summary>
        /// Vルーラ表示領域
        /// </summary>
        [Using]
        private readonly ViewControl moVRollerViewControl;
        /// <summary>
        /// データ表示領域
        /// </summary>
        [Using]
        private readonly ViewControl moDataViewControl;

        /// <summary>
        /// 全面再描画要否
        /// </summary>
        private bool mtNeedFullRedraw;

        /// <summary>
        /// データ表示領域
        /// </summary>
        public RectangleD DataArea
        {
            // DataArea is only stored here, and this file never sets it; AdjustViewPoint and the
            // scroll range properties measure the visible window against it, so their results
            // depend on the caller having set it.
            get { return moDataArea; }
            set { moDataArea = value; }
        }

        /// <summary>
        /// データ表示領域
        /// </summary>
        private RectangleD moDataArea;

        /// <summary>
        /// フォームデータの描画項目
        /// </summary>
        private FormDataDrawItem moFormDraw;
        /// <summary>
        /// セグメントの描写項目
        /// </summary>
        private SegmentVectorDrawItem moSegmentDrawItem;
        /// <summary>
        /// 許容幅ラインの描写項目
        /// </summary>
        private PermissionLineDrawItem moPermissionLine;
        /// <summary>
        /// セグメント選択の描写項目
        /// </summary>
        private SelectedSegmentDrawItem moSegmentSelectionDrawItem = new SelectedSegmentDrawItem();

        /// <summary>
        /// 選択点
        /// </summary>
        private IRPoint2d moSelectedPoint;

        /// <summary>
        /// 背景色
        /// </summary>
        private Color moBackColor = Color.White;

        /// <summary>
        /// Hルーラのデータ項目
        /// </summary>
        private GridHRollerDrawitem moHRoller;
        /// <summary>
        /// Vルーラのデータ項目
        /// </summary>
        private GridVRollerDrawitem moVRoller;
        /// <summary>
        /// グリッドデータ項目
        /// </summary>
        private GridDrawItem moGrid;

        /// <summary>
        /// 比率の保持
        /// </summary>
        private bool mtIsProportional;

        #region アクセス

        /// <summary>
        /// Hルーラレイヤ
        /// </summary>
        public IDrawControl HRollerLayer
        {
            get { return moHRollerLayer; }
        }

        /// <summary>
        /// Vルーラレイヤ
        /// </summary>
        public IDrawControl VRollerLayer
        {
            get { return moVRollerLayer; }
        }

        /// <summary>
        /// グリッドレイヤ
        /// </summary>
        public IDrawControl GridLayer
        {
            get { return moGridLayer; }
        }

        /// <summary>
        /// データレイヤ
        /// </summary>
        public IDrawControl FormLayer
        {
            get { return moFormLayer; }
        }

        /// <summary>
        /// 許容幅ラインレイヤ
        /// </summary>
        public IDrawControl PermitionLayer
        {
            get { return moPermitionLayer; }
        }

        /// <summary>
        /// セグメント選択レイヤ
        /// </summary>
        public IDrawControl SegmentSelectionLayer
        {
            get { return moSegmentSelectionLayer; }
        }

        /// <summary>
        /// DataView
        /// </summary>
        public ViewControl DataViewControl
        {
            // Changing this view's zoom or scroll directly skips the ruler synchronisation that
            // the Native* methods in this class perform.
            get { return moDataViewControl; }
        }

        #endregion


        /// <summary>
        /// ノミナルデータ描画管理クラスのコンストラクタ
        /// </summary>
        /// <param name="oSize">作成するデータ描画領域のサイズ</param>
        /// <param name="oCond">外観条件</param>
        public NomDataDrawManager(Size oSize, NomEditDisplayCond oCond)
        {
            // ビュー作成
            moHRoller = new GridHRollerDrawitem();
            moVRoller = new GridVRollerDrawitem();
            // The grid and the permission lines both receive the display condition, so their
            // appearance follows oCond; the other draw items are built without it.
            moGrid = new GridDrawItem(oCond);

            // 描写項目作成
            moFormDraw = new FormDataDrawItem();
            moSegmentDrawItem = new SegmentVectorDrawItem();
            moPermissionLine = new PermissionLineDrawItem(oCond);

            // ルーラ用の軸定義を作成する
            AxisSettings oHRollerXAxis = new AxisSettings();
            // This pixel-unit axis is used by both rulers for their cross direction (the H ruler's
            // Y and the V ruler's X). Each ruler's other axis is the shared data axis.
            oHRollerXAxis.DataUnit = E_DataUnit.Pixel;
            oHRollerXAxis.IsIverted = true;
            oHRollerXAxis.ZeroOffsetType = E_AxisZeroOffsetType.Both;
            oHRollerXAxis.Offset = 1.0f;
            oHRollerXAxis.OriginValue = 0.0f;

            //Hルーラ表示領域を作成する
            moHRollerViewControl = new ViewControl(new Size(oSize.Width, HRollerHeight),
                                                   SystemColors.Control,
                                                   HRollerMargins,
                                                   DataXAxis,
                                                   oHRollerXAxis,
                                                   1);

            // Hルーラレイヤー取得
            moHRollerLayer = moHRollerViewControl.GetLayers()[0];

            //Vルーラ表示領域を作成する
            moVRollerViewControl = new ViewControl(new Size(VRoollerWidth, oSize.Height),
                                                   SystemColors.Control,
                                                   VRollerMargins,
                                                   oHRollerXAxis,
                                                   DataYAxis,
                                                   1);

            // Each ruler view is built with a single layer, hence index 0; the H ruler shares
            // DataXAxis and the V ruler shares DataYAxis with the data view, so their scales match
            // the data.
            moVRollerLayer = moVRollerViewControl.GetLayers()[0];

            //データ表示領域を作成する
            moDataViewControl = new ViewControl(oSize,
                                                moBackColor,
                                                DataAreaMargins,
                                                DataXAxis,
                                                DataYAxis,
                                                E_BasePointLocation.CenterCenter,
                                                4);

            // 各レイヤー取得
            moGridLayer = moDataViewControl.GetLayers()[0];
            // The data view was created with four layers, indexed 0 grid, 1 form, 2 permission, 3
            // selection. CreateImage composites them in that order, so a later layer paints over
            // an earlier one.
            moFormLayer = moDataViewControl.GetLayers()[1];
            moPermitionLayer = moDataViewControl.GetLayers()[2];
            moSegmentSelectionLayer = moDataViewControl.GetLayers()[3];
        }

        /// <summary>
        /// 各レイヤを合成した画像を作成する
        /// </summary>
        /// <returns>作成した画像</returns>
        public Image CreateImage()
        {
            // 全描画の必要があれば描画
            if (mtNeedFullRedraw)
            {
                // This is the deferred full redraw, requested by SetFullRedraw from sizing,
                // zooming, scrolling and UpdateDrawData. Every layer is repainted once here, and
                // the flag is cleared only after RedrawAll returns.
                RedrawAll();
                mtNeedFullRedraw = false;
            }

            // データエリアの大きさからビットマップイメージを作る
            Size oSize = moDataViewControl.Size;
            // The bitmap takes the data view's full size, which includes the 30 px left and 25 px
            // top margins, so rulers and data fit in one image. The caller owns the returned
            // Bitmap and is responsible for disposing it.
            Image oImage = new Bitmap(oSize.Width, moDataViewControl.Size.Height);

            // 描画用領域を作る
            using (Graphics oCanvas = Graphics.FromImage(oImage))
            {
                // 背景
                using (Brush oBrush = new SolidBrush(Color.White))
                {
                    oCanvas.FillRectangle(oBrush, 0, 0, oImage.Width, oImage.Height);
                }

                // The H ruler image starts right of the 30 px V ruler column and the V ruler image
                // starts below the 25 px H ruler row. These offsets match DataAreaMargins, so
                // ruler ticks line up with the data. Both are copied opaque, without the colour
                // key.
                oCanvas.DrawImage(HRollerLayer.Image, VRoollerWidth, 0);
                oCanvas.DrawImage(VRollerLayer.Image, 0, HRollerHeight);

                // 透過対応
                using (ImageAttributes oImageAttributes = new ImageAttributes())
                {
                    // 透過属性用意
                    oImageAttributes.SetColorKey(Color.White, Color.White);

                    // 点があれば描く
                    if (moSelectedPoint != null)
                    {
                        // The selected point is painted onto the selection layer in red at
                        // composite time, on every call while moSelectedPoint is set;
                        // UpdateDrawData resets it to null.
                        SegmentSelectionLayer.DrawDot(moSelectedPoint, Color.Red,
                                                      E_DotType.DotType_Dote, 10, 2);
                    }

                    // 描画領域のサイズを作成
                    Rectangle oRectangle = new Rectangle(DataViewControl.LayerX,
                                                         DataViewControl.LayerY,
                                                         GridLayer.PhisicalSize.Width,
                                                         GridLayer.PhisicalSize.Height);

                    // 詰める
                    oCanvas.DrawImage(GridLayer.Image,
                                      oRectangle,
                                      0,
                                      0,
                                      GridLayer.PhisicalSize.Width,
                                      GridLayer.PhisicalSize.Height,
                                      GraphicsUnit.Pixel,
                                      oImageAttributes);

                    // Every data layer is keyed with white as transparent and drawn into the same
                    // rectangle, placed at the data view's layer offset and sized by the grid
                    // layer. White pixels of the form, permission and selection layers therefore
                    // let lower layers show through. The data view is created with moBackColor,
                    // which is also white.
                    oCanvas.DrawImage(FormLayer.Image,
                                      oRectangle,
                                      0,
                                      0,
                                      GridLayer.PhisicalSize.Width,
                                      GridLayer.PhisicalSize.Height,
                                      GraphicsUnit.Pixel,
                                      oImageAttributes);
                    oCanvas.DrawImage(PermitionLayer.Image,
                                      oRectangle,
                                      0,
                                      0,
                                      GridLayer.PhisicalSize.Width,
                                      GridLayer.PhisicalSize.Height,
                                      GraphicsUnit.Pixel,
                                      oImageAttributes);

                    // The selection layer goes last, so the highlighted segment and the red point
                    // sit above all other drawing.
                    oCanvas.DrawImage(SegmentSelectionLayer.Image,
                                      oRectangle,
                                      0,
                                      0,
                                      GridLayer.PhisicalSize.Width,
                                      GridLayer.PhisicalSize.Height,
                                      GraphicsUnit.Pixel,
                                      oImageAttributes);

                    // クリップ
                    oCanvas.SetClip(DataViewControl.LayerRectangle);
                }
            }

            // The using block has disposed the Graphics by this point, so all drawing has been
            // written into the bitmap before it is handed out.
            return oImage;
        }

        /// <summary>
        /// 全面再描画要否を取得する
        /// </summary>
        protected bool NeedFullRedraw
        {
            get { return mtNeedFullRedraw; }
        }

        /// <summary>
        /// 全面再描画を行うように設定する
        /// </summary>
        protected void SetFullRedraw()
        {
            // This only marks the flag; nothing is repainted until CreateImage next runs.
            mtNeedFullRedraw = true;
        }

        /// <summary>
        /// 全描画を行なう
        /// </summary>
        protected virtual void RedrawAll()
        {
            // 各種描画を行なう
            DrawHRoller();
            // This repaints every layer regardless of the draw items' update state. CreateImage
            // clears mtNeedFullRedraw after this call, so any layer an override skips keeps its
            // old contents until Refresh sees an update for it.
            DrawVRoller();
            DrawGrid();

            DrawFormLayer();
            DrawPermissionLayer();
            DrawSegmentSelectionLayer();
        }

        /// <summary>
        /// データが変更されていれば再描画
        /// </summary>
        public virtual bool Refresh()
        {
            // 再描画したかのチェック
            bool tRefresh = false;

            //セグメント表示拡大/点の表示の再描画
            if (moSegmentSelectionDrawItem.CheckUpdates())
            {
                // Each draw item's CheckUpdates decides independently, so only the layers whose
                // items changed are cleared and redrawn. mtNeedFullRedraw is not consulted here.
                DrawSegmentSelectionLayer();
                tRefresh = true;
            }

            if (moPermissionLine.CheckUpdates())
            {
                DrawPermissionLayer();
                tRefresh = true;
            }

            if (moFormDraw.CheckUpdates())
            {
                DrawFormLayer();
                tRefresh = true;
            }

            if (moHRoller.CheckUpdates())
            {
                DrawHRoller();
                tRefresh = true;
            }

            if (moVRoller.CheckUpdates())
            {
                DrawVRoller();
                tRefresh = true;
            }

            if (moGrid.CheckUpdates())
            {
                DrawGrid();
                tRefresh = true;
            }

            // The result is true if at least one layer was redrawn and false if no draw item
            // reported a change.
            return tRefresh;
        }
        /// <summary>
        /// 表示データ領域
        /// </summary>
        public RectangleD CurrentViewArea
        {
            get
            {
                // This is the visible window in data coordinates as reported by the data view; the
                // scroll properties and AdjustViewPoint compare it against DataArea.
                return moDataViewControl.CurrentViewData;
            }
        }
        
        /// <summary>
        /// 現在の表示中心点
        /// </summary>
        public PointD CurrentViewPoint
        {
            get
            {
                // The centre is the location plus half the size: an area at (10, 20) sized 40 x 60
                // gives (30, 50). ScrollXTo and ScrollYto are fed centre values like this
                // throughout this class.
                PointD oPoint = CurrentViewArea.Location;
                oPoint.X = oPoint.X + CurrentViewArea.Width/2;
                oPoint.Y = oPoint.Y + CurrentViewArea.Height/2;
                return oPoint;
            }
        }

        /// <summary>
        /// ビューコントロールのサイズを取得/設定する
        /// </summary>
        public virtual Size Size
        {
            get
            {
                return moDataViewControl.Size;
            }

            // The rulers keep their fixed thickness and follow only the matching dimension.
            // Setting 800 x 600 gives the H ruler 800 x 25, the V ruler 30 x 600 and the data view
            // 800 x 600, followed by a full redraw.
            set
            {
                // 表示サイズを設定
                moHRollerViewControl.SetSize(new Size(value.Width, HRollerHeight));
                moVRollerViewControl.SetSize(new Size(VRoollerWidth, value.Height));
                moDataViewControl.SetSize(value);

                // 全面再描画を行なうようにする
                SetFullRedraw();
            }
        }

        /// <summary>
        /// データを拡大/縮小する（その際開始位置は調整しない）
        /// </summary>
        /// <param name="dsx">横拡大率</param>
        /// <param name="dsy">縦拡大率</param>
        protected void NativeZoomData(double dsx,  double dsy)
        {
            // The factors are applied unclamped, so callers clamp first, as ZoomData and
            // AdjustZoomValue do. The H ruler receives only the X factor and the V ruler only the
            // Y factor, with 1.0 on the axis each ruler does not show.
            moDataViewControl.ZoomData(dsx, dsy);

            moHRollerViewControl.ZoomData(dsx, 1.0);
            moVRollerViewControl.ZoomData(1.0, dsy); 
        }

        /// <summary>
        /// X軸の開始位置を指定位置に設定する（無効値チェック無し）
        /// </summary>
        /// <param name="dx">開始位置</param>
        protected void NativeScrollXTo(double dx)
        {
            // The same X goes to the data view and the H ruler, keeping their horizontal positions
            // in step. The public scroll paths follow this with AdjustViewPoint to bring the
            // window back inside DataArea.
            moDataViewControl.ScrollXTo(dx);
            moHRollerViewControl.ScrollXTo(dx);
        }

        /// <summary>
        /// Y軸の開始位置を指定位置に設定する（無効値チェック無し）
        /// </summary>
        /// <param name="dy">開始位置</param>
        protected void NativeScrollYTo(double dy)
        {
            // This is the vertical counterpart: only the V ruler moves with the data view, and the
            // H ruler's position is left untouched.
            moDataViewControl.ScrollYto(dy);
            moVRollerViewControl.ScrollYto(dy);
        }

        /// <summary>
        /// データレイヤを描画する
        /// </summary>
        private void DrawFormLayer()
        {
            // IsLayoutSuspended returns false, so this branch always runs.
            if (!IsLayoutSuspended)
            {
                // 描画領域をクリアする
                moFormLayer.Clear();

                // データ列、法線の描写を行う
                moFormDraw.Draw(FormLayer);
                // The segment vectors go onto the same form layer after the point data, so they
                // are drawn over it and cleared together with it.
                moSegmentDrawItem.Draw(FormLayer);
            }
        }

        /// <summary>
        /// 規定基準描画レイヤに描画
        /// </summary>
        private void DrawPermissionLayer()
        {
            if (!IsLayoutSuspended)
            {
                // 描画領域をクリアする
                moPermitionLayer.Clear();

                // 規定値描画境界線
                moPermissionLine.Draw(moPermitionLayer);
            }
        }


        /// <summary>
        /// セグメント選択描画レイヤー描画
        /// </summary>
        private void DrawSegmentSelectionLayer()
        {
            // 描画領域をクリアする
            SegmentSelectionLayer.Clear();

            // セグメント選択表示
            moSegmentSelectionDrawItem.Draw(SegmentSelectionLayer);
        }

        /// <summary>
        /// 表示するノミナルデータを設定する
        /// </summary>
        /// <param name="oNomData">表示するノミナルデータ</param>
        public void UpdateDrawData(NominalData oNomData)
        {
            // データ列、法線方向データ作成
            moFormDraw.Points = oNomData.PointList;

            // There is one start point and one direction per segment, both taken from the point at
            // the segment's StartIndex. An empty Segments list gives empty arrays, and each
            // StartIndex must be a valid index into both PointList and PointData. Nothing is drawn
            // here; SetFullRedraw defers painting to the next CreateImage.
            PointArray2d oNormalDataStart = new PointArray2d(oNomData.Segments.Count);
            Vector2d[] oNormalDirectionEnd = new Vector2d[oNomData.Segments.Count];
            for (int iPosition = 0; iPosition < oNomData.Segments.Count; iPosition++)
            {
                // 位置データと方向を転写
                oNormalDataStart[iPosition] =
                    oNomData.PointList[oNomData.Segments[iPosition].StartIndex];
                oNormalDirectionEnd[iPosition] =
                    new Vector2d(oNomData.PointData[oNomData.Segments[iPosition].StartIndex].EvalDirection);
            }

            // セグメント描画登録
            moSegmentDrawItem.SetDrawData(oNormalDataStart, oNormalDirectionEnd);

            // 規定値描画設定
            moPermissionLine.UpdateDrawData(oNomData);

            //セグメント選択描画設定
            moSegmentSelectionDrawItem.UpdateDrawData(oNomData);

            // 現在設定されている点を初期化する
            moSelectedPoint = null;

            // 再描画があるようにする
            SetFullRedraw();
        }

        /// <summary>
        /// 選択セグメント番号を設定する
        /// </summary>
        /// <param name="iSelectedSegment">選択セグメント番号</param>
        public void UpdateSegmentSelection(int iSelectedSegment)
        {
            //セグメント表示倍率に反映、-1なら表示しない
            moSegmentSelectionDrawItem.SelectedSegment = iSelectedSegment;
        }

        /// <summary>
        /// 指定した点を表示する
        /// </summary>
        /// <param name="oPoint">指定点</param>
        public void UpdatePointSelection(IRPoint2d oPoint)
        {
            // 指定された点に描画する
            moSelectedPoint = oPoint;
        }

        #region グリッド関連

        /// <summary>
        /// グリッドレイヤー描画
        /// </summary>
        private void DrawGrid()
        {
            if (!IsLayoutSuspended)
            {
                // 描画領域をクリアする
                GridLayer.Clear();

                moGrid.Draw(GridLayer);
            }
        }

        /// <summary>
        /// Hルーラレイヤー描画
        /// </summary>
        private void DrawHRoller()
        {
            if (!IsLayoutSuspended)
            {
                // 描画領域をクリアする
                moHRollerLayer.Clear();

                // Hルーラー領域の表示を描く
                moHRoller.Draw(HRollerLayer);
            }
        }

        /// <summary>
        /// Vルーラレイヤー描画
        /// </summary>
        private void DrawVRoller()
        {
            if (!IsLayoutSuspended)
            {
                // 描画領域をクリアする
                moVRollerLayer.Clear();

                // Vルーラー領域の表示を描く
                moVRoller.Draw(VRollerLayer);
            }
        }

        /// <summary>
        /// 一時的なレイアウト抑制を行うか
        /// </summary>
        protected bool IsLayoutSuspended
        {
            // This is fixed at false, so every Draw* guard passes; derived classes cannot change
            // it because the property is not virtual.
            get { return false; }
        }

        #endregion

        #region 拡大縮小

        /// <summary>
        /// 有効数値内にする
        /// </summary>
        /// <param name="dTargetValue">対象値</param>
        private double ClampZoomValue(double dTargetValue)
        {
            // The bounds are inclusive, as in IsValidZoomValue: 0.001 becomes 0.01, 20000000
            // becomes 10000000, and 5 passes through unchanged. A NaN input fails both comparisons
            // and is returned as is.
            if(dTargetValue < MinZoomValue)
            {
                return MinZoomValue;
            }

            if(dTargetValue > MaxZoomValue)
            {
                return MaxZoomValue;
            }

            return dTargetValue;
        }

        /// <summary>
        /// データを拡大/縮小する（上下左右の開始位置を拡大縮小結果に合わせて調整する）
        /// </summary>
        /// <param name="dsx">横拡大率</param>
        /// <param name="dsy">縦拡大率</param>
        virtual internal void ZoomData(double dsx, double dsy)
        {
            // ズーム
            NativeZoomData(ClampZoomValue(dsx), ClampZoomValue(dsy));

            // 拡大倍率調整
            AdjustZoomValue();

            // 表示位置を調整
            AdjustViewPoint();

            // 全面再描画を行うように設定する
            SetFullRedraw();
        }

        /// <summary>
        /// 指定した矩形領域をデータ表示領域全体に納まるように表示する
        /// </summary>
        /// <param name="oViewRect">表示領域の矩形</param>
        /// <param name="tKeepRatio">縦横の比率を保持するかどうか</param>
        virtual public void ZoomInViewRect(Rectangle oViewRect, bool tKeepRatio)
        {
            // 座標を取得して拡大/縮小する
            DataViewControl.ZoomInViewRect(oViewRect, tKeepRatio);

            // XY平行移動はズームメソッドの前に実行する
            NativeScrollXTo(CurrentViewPoint.X);
            NativeScrollYTo(CurrentViewPoint.Y);

            // The data view has already set its own zoom and position for the rectangle. Scrolling
            // to its new centre and then calling ZoomData with the view's own factors replays them
            // through NativeZoomData, so both rulers pick up the same scale and position before
            // the view is recentred inside DataArea.
            ZoomData(ClampZoomValue(DataViewControl.XZoom), ClampZoomValue(DataViewControl.YZoom));
        }

        /// <summary>
        /// 指定した矩形領域をデータ表示領域全体に納まるように表示する
        /// </summary>
        /// <param name="oViewRect">表示領域の矩形</param>
        /// <param name="tKeepRatio">縦横の比率を保持するかどうか</param>
        virtual public void ZoomOutViewRect(Rectangle oViewRect, bool tKeepRatio)
        {
            // 座標を取得して拡大/縮小する
            DataViewControl.ZoomOutViewRect(oViewRect, tKeepRatio);

            // XY平行移動はズームメソッドの前に実行する
            NativeScrollXTo(CurrentViewPoint.X);
            NativeScrollYTo(CurrentViewPoint.Y);

            // This is the same replay as in ZoomInViewRect, applied after the data view's zoom-out
            // computation.
            ZoomData(ClampZoomValue(DataViewControl.XZoom), ClampZoomValue(DataViewControl.YZoom));
        }

        /// <summary>
        /// 指定したZoom値が有効な値かどうか
        /// </summary>
        /// <param name="dValue">Zoom値</param>
        /// <returns>有効ならTrue。扱えない値ならばFalseを返却する</returns>
        protected bool IsValidZoomValue(double dValue)
        {
            // Both ends count as valid, so exactly 0.01 and 10000000 pass, matching the limits
            // ClampZoomValue returns.
            return (dValue <= MaxZoomValue)
                 && (dValue >= MinZoomValue);
        }

        /// <summary>
        /// Zoom値が有効範囲外ならば、調整を行う
        /// </summary>
        private void AdjustZoomValue()
        {
            // 縮小率の変数を標準値に設定
            double dXZoomValue = DataViewControl.XZoom;
            // This reads back the zoom the data view actually holds after the last NativeZoomData,
            // not the requested factors. Only an out-of-range axis is replaced: X 20000000 with Y
            // 3 re-applies (10000000, 3).
            double dYZoomValue = DataViewControl.YZoom;
            bool tAdjusted = false;

            // 各値の調整を行う
            if (DataViewControl.XZoom > MaxZoomValue)
            {
                dXZoomValue = MaxZoomValue;
                tAdjusted = true;
            }
            else if (DataViewControl.XZoom < MinZoomValue)
            {
                dXZoomValue = MinZoomValue;
                tAdjusted = true;
            }

            if (DataViewControl.YZoom > MaxZoomValue)
            {
                dYZoomValue = MaxZoomValue;
                tAdjusted = true;
            }
            else
            {
                if (DataViewControl.YZoom < MinZoomValue)
                {
                    dYZoomValue = MinZoomValue;
                    tAdjusted = true;
                }
            }

            // 縮小調整が行われたらデータを更新する
            if (tAdjusted)
            {
                // When both axes are already in range this is skipped, so a valid zoom is not
                // applied twice. When it runs, the rulers are re-zoomed along with the data view.
                NativeZoomData(dXZoomValue, dYZoomValue);
            }
        }

        /// <summary>
        /// 自動拡大
        /// </summary>
        public void AutoZoom()
        {
            // The form data's DataBounds are fitted into the data view, which is then recentred on
            // the result. Each fitted factor is reduced to 95% before going through the tool bar's
            // AutoZoomValue; for example, an X zoom of 4.0 enters as 3.8.
            DataViewControl.ZoomInDataRect(moFormDraw.DataBounds, true);

            // XY平行移動はズームメソッドの前に実行する
            NativeScrollXTo(CurrentViewPoint.X);
            NativeScrollYTo(CurrentViewPoint.Y);
            
            double zoomvalue = ClampZoomValue(NomDataEditToolBar.AutoZoomValue(DataViewControl.XZoom * 0.95));
            double yzoomvalue = ClampZoomValue(NomDataEditToolBar.AutoZoomValue(DataViewControl.YZoom * 0.95));
            // Routing through ZoomData makes the rulers follow, pulls the view back inside
            // DataArea and schedules a full redraw.
            ZoomData(zoomvalue, yzoomvalue);
        }
        #endregion

        
        /// <summary>
        /// 拡大率比率保持変数
        /// </summary>
        public bool IsProportional
        {
            get { return mtIsProportional; }
            set { mtIsProportional = value; }
        }

        #region スクロール関連

        /// <summary>
        /// スクロールの最大値
        /// </summary>
        public int HScrollMaxValue
        {
            get
            {
                // When the whole data width fits in the view there is nothing to scroll, and all
                // three H values are 0. Otherwise, on a non-inverted axis with DataArea 0..100 and
                // a view 40 wide, max is (int)(100 - 40 + 0.5) = 60 and min is (int)(0 + 0.5) = 0.
                if (DataArea.Width.IsLessEqual(CurrentViewArea.Width)) return 0;
                // On an inverted axis the range is mirrored by negation so min stays below max.
                // The same 0..100 data and 40-wide view give max (int)(-0.5) = 0 and min
                // (int)(-60.5) = -60; the cast truncates toward zero.
                return DataXAxis.IsIverted
                           ? (int)((DataArea.Left + 0.5) * -1)
                           : (int)((DataArea.Right - CurrentViewArea.Width) + 0.5);
            }
        }

        /// <summary>
        /// スクロールの最小値
        /// </summary>
        public int HScrollMinValue
        {
            get
            {
                if (DataArea.Width.IsLessEqual(CurrentViewArea.Width)) return 0;
                return DataXAxis.IsIverted
                           ? (int)((DataArea.Right  - CurrentViewArea.Width + 0.5) * -1)
                           : (int)(DataArea.Left + 0.5);
            }

        }

        /// <summary>
        /// スクロールの位置値
        /// </summary>
        public int HScrollPosition
        {
            get
            {
                if (DataArea.Width.IsLessEqual(CurrentViewArea.Width)) return 0;
                // The position is the view's left edge, rounded by adding 0.5 and truncating, then
                // negated for an inverted axis so it lies in the same space as the min and max. A
                // left edge of 12.6 gives 13, or -13 when inverted.
                int i = (int)(CurrentViewArea.Left + 0.5);
                return DataXAxis.IsIverted ? i * -1 : i;
            }
        }

        /// <summary>
        /// スクロールの最大値
        /// </summary>
        public int VScrollMaxValue
        {
            get
            {
                // Vertically the same scheme uses Top and Bottom. With data top 10, bottom 110 and
                // a view 40 high on an inverted axis, max is (int)(-10.5) = -10 and min is
                // (int)(-70.5) = -70.
                if (DataArea.Height.IsLessEqual(CurrentViewArea.Height)) return 0;

                return DataYAxis.IsIverted
                           ? (int)((DataArea.Top + 0.5) * -1)
                           : (int)((DataArea.Bottom - CurrentViewArea.Height) + 0.5);
            }
        }

        /// <summary>
        /// スクロールの最小値
        /// </summary>
        public int VScrollMinValue
        {
            get
            {
                if (DataArea.Height.IsLessEqual(CurrentViewArea.Height)) return 0;

                return DataYAxis.IsIverted
                           ? (int)((DataArea.Bottom - CurrentViewArea.Height + 0.5) * -1)
                           : (int)(DataArea.Top + 0.5);
            }
        }

        /// <summary>
        /// スクロールの位置値
        /// </summary>
        public int VScrollPosition
        {
            get
            {
                if (DataArea.Height.IsLessEqual(CurrentViewArea.Height)) return 0;

                // The top edge is rounded and negated like HScrollPosition: a top of 30.2 gives
                // 30, or -30 when DataYAxis is inverted.
                int i = (int)(CurrentViewArea.Top + 0.5);

                return DataYAxis.IsIverted ? i * -1 : i;
            }
        }

        /// <summary>
        /// X位置をスクロールする
        /// </summary>
        /// <param name="dPercent">開始位置を調整する最大値に対する割合</param>
        public void ScrollX(double dPercent)
        {
            // The data view first moves by its own fractional scroll. Its resulting centre is then
            // pushed through NativeScrollXTo so the H ruler follows (the data view receives the
            // same X again), and AdjustViewPoint keeps the window inside DataArea.
            DataViewControl.ScrollX(dPercent);

            NativeScrollXTo(CurrentViewPoint.X);

            AdjustViewPoint();

            // 全面再描画を行うように設定する
            SetFullRedraw();
        }

        /// <summary>
        /// Y位置をスクロールする
        /// </summary>
        /// <param name="dPercent">開始位置を調整する最大値に対する割合</param>
        public void ScrollY(double dPercent)
        {
            DataViewControl.ScrollY(dPercent);

            // The V ruler is synchronised from the data view's new centre in the same way as
            // ScrollX does for X.
            NativeScrollYTo(CurrentViewPoint.Y);


            AdjustViewPoint();

            // 全面再描画を行うように設定する
            SetFullRedraw();
        }

        /// <summary>
        /// X位置を指定値に移動する
        /// </summary>
        /// <param name="dValue">横の移動座標</param>
        public void ScrollXTo(double dValue)
        {
            // The value is applied as given to both views; any overshoot past DataArea is
            // corrected right after by AdjustViewPoint.
            NativeScrollXTo(dValue);

            AdjustViewPoint();

            // 全面再描画を行うように設定する
            SetFullRedraw();
        }

        /// <summary>
        /// Y位置を指定値に移動する
        /// </summary>
        /// <param name="dValue">縦の移動座標</param>
        public void ScrollYTo(double dValue)
        {
            NativeScrollYTo(dValue);

            AdjustViewPoint();

            // 全面再描画を行うように設定する
            SetFullRedraw();
        }

        /// <summary>
        /// データ表示領域に表示位置を調整する
        /// </summary>
        private void AdjustViewPoint()
        {
            // まずはデータがはみ出ている場合に調整する
            if (CurrentViewArea.Width.IsGreaterEqual(DataArea.Width))
            {
                // データ表示領域全体が収まる場合はデータ表示領域のセンターにする
                double dx = DataArea.X + (DataArea.Width / 2.0f);

                // If the view is at least as wide as the data, the window is centred on the data:
                // a DataArea of 0..100 gives dx 50, leaving equal space on both sides.
                moDataViewControl.ScrollXTo(dx);
                moHRollerViewControl.ScrollXTo(dx); 
            }
            else
            {
                // 左がはみ出ているかどうか
                if (CurrentViewArea.Left.IsLessThan(DataArea.Left))
                {
                    // On a left overshoot, dx becomes DataArea.Left plus half the view width,
                    // which puts the view's left edge on the data's left edge. Data 0..100 with
                    // view -10..30 gives dLeftOut 10 and dx 10 - 10 + 20 = 20, so the view becomes
                    // 0..40.
                    double dLeftOut = DataArea.Left - CurrentViewArea.Left;
                    double dx = dLeftOut + CurrentViewArea.Left + (CurrentViewArea.Width / 2.0f);
                    
                    moDataViewControl.ScrollXTo(dx);
                    moHRollerViewControl.ScrollXTo(dx); 
                }

                // 右がはみ出ているかどうか
                if (CurrentViewArea.Right.IsGreaterThan(DataArea.Right))
                {
                    // The right test re-reads CurrentViewArea from the data view after any left
                    // adjustment. dRightOut is negative here: data 0..100 with view 80..120 gives
                    // -20 and dx -20 + 80 + 20 = 80, so the view becomes 60..100.
                    double dRightOut = DataArea.Right - CurrentViewArea.Right;
                    double dx = dRightOut + CurrentViewArea.Left + (CurrentViewArea.Width / 2.0f);

                    moDataViewControl.ScrollXTo(dx);
                    moHRollerViewControl.ScrollXTo(dx); 
                }
            }

            // データ領域が表示領域よりも小さければ、データ表示領域のセンターを表示するようにする
            if (CurrentViewArea.Height.IsGreaterEqual(DataArea.Height))
            {
                // The vertical handling mirrors the horizontal: the view is centred when the data
                // fits, otherwise top and then bottom overshoots are corrected, with the V ruler
                // always moved alongside the data view.
                double dy = DataArea.Y + (DataArea.Height / 2.0f);

                moDataViewControl.ScrollYto(dy);
                moVRollerViewControl.ScrollYto(dy);
            }
            else
            {
                // 表示領域が上にはみ出しているならば表示するようにする
                if (CurrentViewArea.Top.IsLessThan(DataArea.Top))
                {
                    // On a top overshoot, data top 0 with view top -5 and height 40 gives dTopOut
                    // 5 and dy 5 - 5 + 20 = 20, aligning the view's top with the data's top.
                    double dTopOut = DataArea.Top - CurrentViewArea.Top;
                    double dy = dTopOut + CurrentViewArea.Top + (CurrentViewArea.Height / 2.0f);

                    moDataViewControl.ScrollYto(dy);
                    moVRollerViewControl.ScrollYto(dy);
                }

                // 表示領域が下にはみ出しているならば表示するようにする
                if (CurrentViewArea.Bottom.IsGreaterThan(DataArea.Bottom))
                {
                    // On a bottom overshoot, data bottom 100 with view 70..110 gives dBottomOut
                    // -10 and dy -10 + 70 + 20 = 80, so the view's bottom meets the data's bottom.
                    double dBottomOut = DataArea.Bottom - CurrentViewArea.Bottom;
                    double dy = dBottomOut + CurrentViewArea.Top + (CurrentViewArea.Height / 2.0f);

                    moDataViewControl.ScrollYto(dy);
                    moVRollerViewControl.ScrollYto(dy);
                }
            }
        }

        #endregion
    }
}
