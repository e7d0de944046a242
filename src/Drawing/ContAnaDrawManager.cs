/*
 * Builds and drives a two-surface chart view. The data view has the caller's extra layers plus
 * four fixed layers (grid, selection, result, frame) and a bottom-left base point. The info view
 * has one layer and zero margins. Three scales (left, bottom and top) are laid out around the data
 * view's layer rectangle. CreateImage composites all of these onto one bitmap sized from the info
 * layer. Every public zoom and scroll call goes through the data view, then AdjustViewPoint, then
 * raises CurrentViewAreaChanged. SetSize rescales the shared 96-dpi margins to a target dpi and
 * re-places the scales after the views are resized. CollationDrawManager adds one more layer below
 * the fixed four.
 */
using System;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Drawing.Scale;

namespace Brasanor.Selrazo.Tims.ContAna.Drawing
{
    public class ContAnaDrawManager : DisposableType
    {
        #region Initialize Static Fields
        /// <summary>
        /// All four sides are zero, so the info view's layer covers the whole view, and SetSize's
        /// dpi scaling of these values always gives zero.
        /// </summary>
        private static readonly System.Drawing.Printing.Margins InfoMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
        /// <summary>
        /// Shared by every instance; InitInfoAxis rewrites these settings at the start of each
        /// constructor before they are handed to the info view.
        /// </summary>
        private static readonly AxisSettings InfoAxisX = new AxisSettings();
        private static readonly AxisSettings InfoAxisY = new AxisSettings();
        /// <summary>
        /// These margins are given to the data view when it is built, in the order left 95, right
        /// 10, top 30, bottom 40 pixels at 96 dpi. SetSize reads the mutable DataMargins instead.
        /// </summary>
        private static readonly System.Drawing.Printing.Margins DataMarginsInitialize = new System.Drawing.Printing.Margins(95, 10, 30, 40);

        //Same As Other Process
        internal static System.Drawing.Printing.Margins DataMargins = new System.Drawing.Printing.Margins(95, 10, 30, 40);
        #endregion

        #region Fields
        /// <summary>
        /// Used by CreateImage as the fill for the whole output bitmap and, from the top scale
        /// onward, as the transparent color key. It keeps its default value until assigned.
        /// </summary>
        private System.Drawing.Color        moInfoBackColor;
        /// <summary>
        /// Color key for the frame, result and selection layers: pixels of exactly this color are
        /// left transparent when those layers are composited.
        /// </summary>
        private System.Drawing.Color        moDataBackColor;

        #region UsingAttribute
        /// <summary>
        /// Created in the constructor with iDataLayersCount + 4 layers. Every coordinate transform,
        /// zoom and scroll method delegates to this view.
        /// </summary>
        [UsingAttribute]
        private readonly ViewControl        moDataView = null;
        /// <summary>
        /// Created with a single layer and an upper-left base point. Its size defines the size of
        /// the composited image.
        /// </summary>
        [UsingAttribute]
        private readonly ViewControl        moInfoView = null;
        #endregion

        #region Layers
        /// <summary>
        /// Each layer field is a reference into one of the views' layer arrays, set once in the
        /// constructor and never reassigned.
        /// </summary>
        private readonly IDrawControl       moFrameLayer = null;
        private readonly IDrawControl       moResultLayer = null;
        private readonly IDrawControl       moGridLayer = null;
        private readonly IDrawControl       moSelectionLayer = null;
        private readonly IDrawControl       moInfoLayer = null;
        #endregion

        #region Scales
        /// <summary>
        /// Occupies the strip left of the data layer; re-placed by SetSize whenever the view size
        /// or dpi changes.
        /// </summary>
        [UsingAttribute]
        private VerticalScale moVScaleItem = null;                  //縦軸

        [UsingAttribute]
        private HorizontalScale moHScaleItem = null;                //横軸

        [UsingAttribute]
        private HorizontalScale moTopScaleItem = null;              //上軸
        #endregion

        /// <summary>
        /// Data-coordinate region that AdjustViewPoint keeps the view inside and that the scroll
        /// range properties are measured against. It stays a default rectangle until the DataArea
        /// setter is called.
        /// </summary>
        private RectangleD moDataArea = new RectangleD();
        #endregion

        #region Public Properties
        /// <summary>
        /// Setting this does not move the view. The new area takes effect at the next zoom or
        /// scroll, or when AdjustViewPoint is called directly.
        /// </summary>
        public RectangleD DataArea
        {
            get { return (this.moDataArea); }
            set { this.moDataArea = value; }
        }

        public System.Drawing.Color InfoBackColor
        {
            get { return this.moInfoBackColor; }
            set { this.moInfoBackColor = value; }
        }

        public System.Drawing.Color DataBackColor
        {
            get { return this.moDataBackColor; }
            set { this.moDataBackColor = value; }
        }
        #endregion

        #region Protected Properties
        /// <summary>
        /// Exposed to subclasses so they can pick their own layers from DataView.GetLayers(), as
        /// CollationDrawManager does with index 0.
        /// </summary>
        protected ViewControl DataView
        {
            get { return this.moDataView; }
        }

        protected ViewControl InfoView
        {
            get { return this.moInfoView; }
        }
        #endregion

        #region Internal Properties
        /// <summary>
        /// The last layer in the data view's array. CreateImage draws it right after the grid, or
        /// after the collation layer in the subclass.
        /// </summary>
        public IDrawControl FrameLayer
        {
            get { return this.moFrameLayer; }
        }

        public IDrawControl ResultLayer
        {
            get { return this.moResultLayer; }
        }

        public IDrawControl GridLayer
        {
            get { return this.moGridLayer; }
        }

        public IDrawControl SelectionLayer
        {
            get { return this.moSelectionLayer; }
        }

        public IDrawControl InfoLayer
        {
            get { return this.moInfoLayer; }
        }

        /// <summary>
        /// The scale items are read by CreateImage, which draws the top scale before the info layer
        /// and the left and bottom scales after it.
        /// </summary>
        internal VerticalScale VScaleItem
        {
            get { return this.moVScaleItem; }
        }
        internal HorizontalScale HScaleItem
        {
            get { return this.moHScaleItem; }
        }
        internal HorizontalScale TopScaleItem
        {
            get { return this.moTopScaleItem; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Only reachable through the static factories and the subclass. A negative
        /// iDataLayersCount throws ArgumentException before any view is built.
        /// </summary>
        protected ContAnaDrawManager(System.Drawing.Size oSize, AxisSettings oXAxis, AxisSettings oYAxis, int iDataLayersCount)
        {
            // Must run first because InfoAxisX and InfoAxisY are passed to the info view's
            // constructor a few lines below.
            InitInfoAxis();
            if (iDataLayersCount < 0)
            {
                throw new ArgumentException("ContAnaDrawManager Constructor Error");
            }

            // Four fixed layers are stacked above the caller's layers. For example,
            // iDataLayersCount 1 gives 5 layers: index 0 is the caller's, 1 grid, 2 selection, 3
            // result, 4 frame.
            int iAllLayersCount = iDataLayersCount + 4;	//ContAnaDrawManager以外から独自のDataLayerを作らないので、

            //DataLayerを初期化
            this.moDataView = new ViewControl(oSize, System.Drawing.Color.White, DataMarginsInitialize, oXAxis, oYAxis, E_BasePointLocation.BottomLeft,
                iAllLayersCount);

            //InfoLayerを初期化
            this.moInfoView = new ViewControl(oSize, System.Drawing.Color.White, InfoMargins, InfoAxisX, InfoAxisY, E_BasePointLocation.UpperLeft,
                1);

            // The vertical scale spans x 0 to LayerX over the full view height, with a right
            // margin equal to the rest of the view width.
            this.moVScaleItem = new VerticalScale(VerticalScale.VertSide.Left);
            this.moVScaleItem.SetSize(
                new System.Drawing.Rectangle(
                    new System.Drawing.Point(0, 0),
                    new System.Drawing.Size(this.DataView.LayerX, this.DataView.Size.Height)),
                new System.Drawing.Printing.Margins(
                    0, this.DataView.Size.Width - this.DataView.LayerX, 0, 0)
                );

            //下軸
            this.moHScaleItem = new HorizontalScale(HorizontalScale.HorzSide.Bottom);
            // The bottom scale starts at the data layer's bottom edge and is DataMargins.Bottom
            // tall. That is the shared static value, not DataMarginsInitialize; both are 40 unless
            // DataMargins has been changed.
            this.moHScaleItem.SetSize(
                new System.Drawing.Rectangle(
                    new System.Drawing.Point(0, this.DataView.LayerRectangle.Bottom),
                    new System.Drawing.Size(this.DataView.Size.Width, DataMargins.Bottom)),
                new System.Drawing.Printing.Margins(0, 0, this.DataView.LayerRectangle.Bottom, 0)
            );

            //上軸
            this.moTopScaleItem = new HorizontalScale(HorizontalScale.HorzSide.Top);
            // The top scale sits directly above the data layer: it starts at LayerX, is LayerWidth
            // wide and LayerY tall, so it fills the top margin band.
            this.moTopScaleItem.SetSize(
                new System.Drawing.Rectangle(
                    new System.Drawing.Point(this.DataView.LayerX, 0),
                    new System.Drawing.Size(this.DataView.LayerWidth, this.DataView.LayerY)),
                new System.Drawing.Printing.Margins(0, 0, 0, 0)
            );

            // Fixed layers are indexed from the end so that caller-requested layers always occupy
            // the low indexes regardless of how many there are.
            this.moFrameLayer = this.DataView.GetLayers()[iAllLayersCount - 1];
            this.moResultLayer = this.DataView.GetLayers()[iAllLayersCount - 2];
            this.moSelectionLayer = this.DataView.GetLayers()[iAllLayersCount - 3];
            this.moGridLayer = this.DataView.GetLayers()[iAllLayersCount - 4];
            // The info view was built with one layer, so index 0 is its only layer.
            this.moInfoLayer = this.InfoView.GetLayers()[0];
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// 画像情報エリアの軸設定をする
        /// </summary>
        private static void InitInfoAxis()
        {
            // Writes to shared static settings, so every construction resets both info axes to the
            // same values.
            InfoAxisX.DataUnit = E_DataUnit.Micron;                     //｢µm｣ 情報エリアには、文字位置が入るので、ミクロン単位で設定
            InfoAxisX.IsIverted = false;                                //非反転
            InfoAxisX.OriginValue = 0;                                  //移動なし

            InfoAxisY.DataUnit = E_DataUnit.Micron;                     //｢µm｣ 情報エリアには、文字位置が入るので、ミクロン単位で設定
            InfoAxisY.IsIverted = false;                                //非反転
            InfoAxisY.OriginValue = 0;                                  //移動なし
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Both axes are metric with origin 0, and only Y is inverted. No extra layers are
        /// requested, so the data view has exactly the four fixed layers.
        /// </summary>
        internal static ContAnaDrawManager CreateRect(System.Drawing.Size oSize)
        {
	        AxisSettings x = new AxisSettings();
	        x.DataUnit = E_DataUnit.Metric;
	        x.IsIverted = false;
	        x.OriginValue = 0;
	        AxisSettings y = new AxisSettings();
	        y.DataUnit = E_DataUnit.Metric;
	        y.IsIverted = true;
	        y.OriginValue = 0;
	        return new ContAnaDrawManager(oSize, x, y, 0);
        }

        /// <summary>
        /// X is in degrees and Y is metric, with inversion of each axis chosen by the caller. As in
        /// CreateRect, no extra data layers are added.
        /// </summary>
        internal static ContAnaDrawManager CreatePolar(System.Drawing.Size oSize, bool tXAxisIverted, bool tYAxisIverted)
        {
	        AxisSettings x = new AxisSettings();
	        x.DataUnit = E_DataUnit.Degree;
	        x.IsIverted = tXAxisIverted;
	        x.OriginValue = 0;
	        AxisSettings y = new AxisSettings();
	        y.DataUnit = E_DataUnit.Metric;
	        y.IsIverted = tYAxisIverted;
	        y.OriginValue = 0;
	        return new ContAnaDrawManager(oSize, x, y, 0);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Graphics.FromImage on a 1x1 bitmap set to 96 dpi yields a Graphics whose DpiX and DpiY
        /// are 96, so the image comes out at 96 dpi. The temporary bitmap and graphics are
        /// disposed; the returned image belongs to the caller. Because CreateImage(Graphics) is
        /// virtual, a subclass override is used here.
        /// </summary>
        public virtual System.Drawing.Image CreateImage()
        {
            System.Drawing.Image oImage = null;

            using (System.Drawing.Bitmap oTempBitmap = new System.Drawing.Bitmap(1, 1))
            {
                oTempBitmap.SetResolution(96F, 96F);
                using (System.Drawing.Graphics oTempGraphics = System.Drawing.Graphics.FromImage(oTempBitmap))
                {
                    oImage = this.CreateImage(oTempGraphics);
                }
            }

            return (oImage);
        }

        /// <summary>
        /// Only oGraphics' DpiX and DpiY are used; nothing is drawn onto it. The bitmap takes the
        /// info layer image's pixel size. It is filled with InfoBackColor, then the grid, frame,
        /// result and selection layers are drawn into the data rectangle, then the top scale, info
        /// layer, left scale and bottom scale. Later drawings cover earlier ones.
        /// </summary>
        public virtual System.Drawing.Image CreateImage(System.Drawing.Graphics oGraphics)
        {
            System.Drawing.Image oDrawImage = null;
            try
            {
                // 合成用のImageクラスを作成する
                oDrawImage = new System.Drawing.Bitmap(this.InfoLayer.Image.Width, this.InfoLayer.Image.Height);

                ((System.Drawing.Bitmap)oDrawImage).SetResolution(
                    oGraphics.DpiX, oGraphics.DpiY);

                // All drawing goes through this buffer graphics; it is disposed before the bitmap
                // is returned.
                using (System.Drawing.Graphics oImageBufferGraphics = System.Drawing.Graphics.FromImage(oDrawImage))
                {
                    // バッファのクリア
                    using (System.Drawing.Brush oDataBrush = new System.Drawing.SolidBrush(this.InfoBackColor))
                    {
                        // Fills the entire bitmap so that margin areas not covered by any layer or
                        // scale show InfoBackColor.
                        oImageBufferGraphics.FillRectangle(oDataBrush, 0, 0, oDrawImage.Width, oDrawImage.Height);
                    }

                    // データエリアのイメージ属性の設定
                    using (System.Drawing.Imaging.ImageAttributes oDataImageAttribute = new System.Drawing.Imaging.ImageAttributes())
                    {
                        // データエリアのImageクラスに対して背景色切り抜き用の色を設定
                        oDataImageAttribute.SetColorKey(this.DataBackColor, this.DataBackColor);

                        // The destination rectangle is the data layer's position inside the whole
                        // view, so the layers, which hold only the data area, land inside the
                        // margins.
                        System.Drawing.Rectangle oDataRect = new System.Drawing.Rectangle(
                            this.DataView.LayerX, this.DataView.LayerY,
                            this.DataView.LayerWidth, this.DataView.LayerHeight);
                        // グリッドの描画
                        oImageBufferGraphics.DrawImage(this.GridLayer.Image,
                            this.DataView.LayerX, this.DataView.LayerY, this.DataView.LayerWidth, this.DataView.LayerHeight);
                        // フレームの描画
                        oImageBufferGraphics.DrawImage(this.FrameLayer.Image, oDataRect,
                            0, 0, this.DataView.LayerWidth, this.DataView.LayerHeight,
                            System.Drawing.GraphicsUnit.Pixel, oDataImageAttribute);

                        // データレイヤの描画
                        oImageBufferGraphics.DrawImage(this.ResultLayer.Image, oDataRect,
                            0, 0, this.DataView.LayerWidth, this.DataView.LayerHeight,
                            System.Drawing.GraphicsUnit.Pixel, oDataImageAttribute);

                        // 選択レイヤの描画
                        oImageBufferGraphics.DrawImage(this.SelectionLayer.Image, oDataRect,
                            0, 0, this.DataView.LayerWidth, this.DataView.LayerHeight,
                            System.Drawing.GraphicsUnit.Pixel, oDataImageAttribute);

                        // 上軸に背景色切り抜き用の色を設定
                        oDataImageAttribute.SetColorKey(this.InfoBackColor, this.InfoBackColor);

                        // 上軸の描画
                        this.TopScaleItem.DrawImage(oImageBufferGraphics, oDataImageAttribute);

                        // 初期化してある情報レイヤのImageクラスを重ねて描画する
                        oImageBufferGraphics.DrawImage(this.InfoLayer.Image,
                            new System.Drawing.Rectangle(
                                this.InfoView.LayerX, this.InfoView.LayerY, this.InfoView.LayerWidth, this.InfoView.LayerHeight),
                            0, 0, this.InfoView.LayerWidth, this.InfoView.LayerHeight,
                            System.Drawing.GraphicsUnit.Pixel, oDataImageAttribute);

                        // 縦軸の描画
                        this.VScaleItem.DrawImage(oImageBufferGraphics, oDataImageAttribute);

                        // 下軸の描画
                        this.HScaleItem.DrawImage(oImageBufferGraphics, oDataImageAttribute);
                    }
                }
            }
            catch
            {
                // On any failure the partially drawn bitmap is disposed and the exception is
                // rethrown unchanged, so the caller never receives a half-built image.
                if (oDrawImage != null)
                {
                    oDrawImage.Dispose();
                    oDrawImage = null;
                }
                throw;
            }

            // Ownership passes to the caller, who must dispose it.
            return (oDrawImage);
        }
        #endregion

        #region ViewManagements
        /// <summary>
        /// Reports the info view's size. Both views receive the same size in SetSize, so this is
        /// the size of the whole drawing.
        /// </summary>
        public System.Drawing.Size Size
        {
            get { return (this.InfoView.Size); }
        }

        /// <summary>
        /// Treats the caller as 96 dpi, so the margins are used at their stored pixel values.
        /// </summary>
        internal void SetSize(System.Drawing.Size oSize, bool tAllAreaDisplay)
        {
            this.SetSize(oSize, 96f, tAllAreaDisplay);
        }

        /// <summary>
        /// With tAllAreaDisplay false, each DataMargins side is scaled from 96 dpi and truncated.
        /// At 144 dpi, Left 95 becomes (int)142.5 = 142, Right 10 becomes 15, Top 30 becomes 45 and
        /// Bottom 40 becomes 60. With it true, all margins are zero, so the data layer fills the
        /// view and the three scales shrink to 1x1 at the origin.
        /// </summary>
        internal void SetSize(System.Drawing.Size oSize, float fDpi, bool tAllAreaDisplay)
        {
            System.Drawing.Printing.Margins oMargins = new System.Drawing.Printing.Margins();

            // Reads the shared static DataMargins, so a change made to it through DataAreaMargins
            // affects every instance at its next SetSize.
            if (!tAllAreaDisplay)
            {
                // 余白データの作成
                oMargins.Left = (int)((float)DataMargins.Left / 96.0f * fDpi);
                oMargins.Right = (int)((float)DataMargins.Right / 96.0f * fDpi);
                oMargins.Top = (int)((float)DataMargins.Top / 96.0f * fDpi);
                oMargins.Bottom = (int)((float)DataMargins.Bottom / 96.0f * fDpi);
            }
            else
            {
                oMargins.Left = 0;
                oMargins.Right = 0;
                oMargins.Top = 0;
                oMargins.Bottom = 0;
            }

            // 表示用ビュークラスの大きさ、余白を設定する
            this.DataView.SetSizeMargins(oSize, oMargins, fDpi);

            // 情報用の余白データの作成
            System.Drawing.Printing.Margins oInfoMargins = new System.Drawing.Printing.Margins();
            // InfoMargins is all zero, so this always yields zero margins; the scaling only keeps
            // the same shape as the data margins.
            oInfoMargins.Left = (int)((float)InfoMargins.Left / 96.0f * fDpi);
            oInfoMargins.Right = (int)((float)InfoMargins.Right / 96.0f * fDpi);
            oInfoMargins.Top = (int)((float)InfoMargins.Top / 96.0f * fDpi);
            oInfoMargins.Bottom = (int)((float)InfoMargins.Bottom / 96.0f * fDpi);

            // 文字等の表示ビュークラスの大きさ、余白を設定する
            this.InfoView.SetSizeMargins(oSize, oInfoMargins, fDpi);

            // The scales must be placed after DataView.SetSizeMargins, because their rectangles
            // read LayerX, LayerY, LayerWidth and LayerRectangle from the resized view.
            if (!tAllAreaDisplay)
            {
                //DataArea表示
                this.moVScaleItem.SetSize(
                    new System.Drawing.Rectangle(
                        new System.Drawing.Point(0, 0),
                        new System.Drawing.Size(this.DataView.LayerX, this.DataView.Size.Height)),
                       new System.Drawing.Printing.Margins(0, this.DataView.Size.Width - this.DataView.LayerX, 0, 0),
                       fDpi);
                //下軸
                this.moHScaleItem.SetSize(
                    new System.Drawing.Rectangle(
                        new System.Drawing.Point(0, this.DataView.LayerRectangle.Bottom),
                        new System.Drawing.Size(this.DataView.Size.Width, (int)((float)DataMargins.Bottom / 96.0f * fDpi))),
                       new System.Drawing.Printing.Margins(0, 0, this.DataView.LayerRectangle.Bottom, 0),
                       fDpi);

                //上軸
                this.moTopScaleItem.SetSize(
                    new System.Drawing.Rectangle(
                        new System.Drawing.Point(this.DataView.LayerX, 0),
                        new System.Drawing.Size(this.DataView.LayerWidth, this.DataView.LayerY)),
                       new System.Drawing.Printing.Margins(0, 0, 0, 0),
                       fDpi);
            }
            else
            {
                //DataArea非表示
                this.moVScaleItem.SetSize(
                    new System.Drawing.Rectangle(
                        new System.Drawing.Point(0, 0),
                        new System.Drawing.Size(1, 1)),
                       new System.Drawing.Printing.Margins(0, 0, 0, 0),
                       fDpi);

                //下軸
                this.moHScaleItem.SetSize(
                    new System.Drawing.Rectangle(
                        new System.Drawing.Point(0, 0),
                        new System.Drawing.Size(1, 1)),
                       new System.Drawing.Printing.Margins(0, 0, 0, 0),
                       fDpi);

                //上軸
                this.moTopScaleItem.SetSize(
                    new System.Drawing.Rectangle(
                        new System.Drawing.Point(0, 0),
                        new System.Drawing.Size(1, 1)),
                       new System.Drawing.Printing.Margins(0, 0, 0, 0),
                       fDpi);
            }
        }

        /// <summary>
        /// The data layer's rectangle in view pixels, as updated by the last SetSize.
        /// </summary>
        public System.Drawing.Rectangle ActiveBounds
        {
            get { return (this.DataView.LayerRectangle); }
        }

        /// <summary>
        /// Returns the shared static Margins object itself. Changing its sides alters the margins
        /// every instance uses at its next SetSize.
        /// </summary>
        public System.Drawing.Printing.Margins DataAreaMargins
        {
            get { return DataMargins; }
        }

        /// <summary>
        /// The part of data space currently visible, as reported by the data view.
        /// </summary>
        public RectangleD CurrentViewArea
        {
            get { return (this.DataView.CurrentViewData); }
        }

        public PointD CurrentViewBasePoint
        {
            get { return this.DataView.CurrentViewBasePoint; }
        }

        /// <summary>
        /// Raised by ZoomData and the four scroll methods after AdjustViewPoint, so handlers see
        /// the already corrected view area.
        /// </summary>
        public event EventHandler CurrentViewAreaChanged;

        private void OnCurrentViewAreaChanged()
        {
            if (CurrentViewAreaChanged != null)
            {
                CurrentViewAreaChanged(this, EventArgs.Empty);
            }
        }

        public IDrawElementProfiler DrawElementProfiler
        {
            get { return this.DataView.ElementProfiler; }
        }

        /// <summary>
        /// Only the X settings are replaced; the current Y settings are passed back unchanged. The
        /// Y setter does the mirror of this.
        /// </summary>
        public AxisSettings DataXAxisSetting
        {
            get { return this.DataView.XAxisSettings; }
            set
            {
                this.DataView.SetAxisSetting(value, this.DataView.YAxisSettings);
            }
        }
        public AxisSettings DataYAxisSettings
        {
            get { return this.DataView.YAxisSettings; }
            set
            {
                this.DataView.SetAxisSetting(this.DataView.XAxisSettings, value);
            }
        }

        /// <summary>
        /// 条件取得領域に入るならViewCenterを移動する
        /// </summary>
        /// <returns></returns>
        public bool AdjustViewPoint()
        {
            // Each axis is handled independently, and every ScrollXTo and ScrollYto call is given
            // a center coordinate. If the view is at least as wide as DataArea, it is centered on
            // DataArea and the result becomes true. Otherwise an edge that sticks out is pulled
            // back. For example, with DataArea X 0 to 100, a view 40 wide and a view left of -10,
            // the view is centered at 0 + 20 = 20, so it spans 0 to 40. Edge corrections alone do
            // not set the result to true.
            bool tIsChanged = false;
            if (JudgeConstant.IsGreaterEqual(this.CurrentViewArea.Width, this.DataArea.Width))
            {
                this.DataView.ScrollXTo(this.DataArea.X + this.DataArea.Width / 2);
                tIsChanged = true;
            }
            else
            {
                // CurrentViewArea is re-read after this scroll, so the right-edge test below sees
                // the corrected position. With a view narrower than the data, a left correction
                // cannot make the right edge overflow.
                if (JudgeConstant.IsLessThan(this.CurrentViewArea.Left, this.DataArea.Left))
                {
                    this.DataView.ScrollXTo(this.DataArea.Left + this.CurrentViewArea.Width / 2);
                }
                if (JudgeConstant.IsGreaterThan(this.CurrentViewArea.Right, this.DataArea.Right))
                {
                    this.DataView.ScrollXTo(this.DataArea.Right - this.CurrentViewArea.Width / 2);
                }
            }
	        // Same rules for the vertical axis, using Top and Bottom of both rectangles. The
	        // result becomes true when either axis was centered.
	        if (JudgeConstant.IsGreaterEqual(this.CurrentViewArea.Height, this.DataArea.Height))
	        {
		        this.DataView.ScrollYto(this.DataArea.Y + this.DataArea.Height / 2);
		        tIsChanged = true;
	        }
	        else
	        {
		        if (JudgeConstant.IsLessThan(this.CurrentViewArea.Top, this.DataArea.Top))
		        {
			        this.DataView.ScrollYto(this.DataArea.Top + this.CurrentViewArea.Height / 2);
		        }
		        if (JudgeConstant.IsGreaterThan(this.CurrentViewArea.Bottom, this.DataArea.Bottom))
		        {
			        this.DataView.ScrollYto(this.DataArea.Bottom - this.CurrentViewArea.Height / 2);
		        }
	        }
	        return tIsChanged;
        }

        /// <summary>
        /// CurrentViewArea取得
        /// </summary>
        /// <returns></returns>
        public PointD CurrentViewAreaCenterPoint()
        {
            // Center of the visible data region. For example, X 10 and width 40 give center X 30.
            var tPoint = default(PointD);

            //CurrentViewArea取得
            var tRectD = this.DataView.CurrentViewData;
            tPoint.X = tRectD.X + this.DataView.CurrentViewData.Width / 2;
            tPoint.Y = tRectD.Y + this.DataView.CurrentViewData.Height / 2;
            return tPoint;
        }

        /// <summary>
        /// The zoom range scales with the data view's image dpi. At 96 dpi it is 0.01 to 10000000;
        /// at 192 dpi it is 0.02 to 20000000. Values outside it are replaced by the nearest bound.
        /// </summary>
        private double ClampZoomValue(double dTargetValue)
        {
            double tMaxMag = 10000000.0 * this.DataView.ImageDpi / 96.0;    //Max
            double tMinMag = 0.01 * this.DataView.ImageDpi / 96.0;     //Min

            if (dTargetValue < tMinMag)
            {
                return tMinMag;
            }
            else if (dTargetValue > tMaxMag)
            {
                return tMaxMag;
            }

            return dTargetValue;
        }

        /// <summary>
        /// Each factor is clamped separately before the data view applies it, then the view is
        /// pulled back into DataArea and listeners are notified.
        /// </summary>
        public void ZoomData(double dsx, double dsy)
        {
            this.DataView.ZoomData(ClampZoomValue(dsx), ClampZoomValue(dsy));
            AdjustViewPoint();
            OnCurrentViewAreaChanged();
        }

        /// <summary>
        /// The data view computes the zoom that fits the rectangle. Its resulting factors are then
        /// put through ZoomData, so clamping, AdjustViewPoint and the change event apply to
        /// rectangle zooms too. Clamping an already clamped value leaves it unchanged.
        /// </summary>
        public void ZoomInDataRect(RectangleD oDataRect, bool tKeepRatio)
        {
            this.DataView.ZoomInDataRect(oDataRect, tKeepRatio);
            ZoomData(ClampZoomValue(this.DataView.XZoom), ClampZoomValue(this.DataView.YZoom));
        }

        public void ZoomInViewRect(System.Drawing.Rectangle oViewRect, bool tKeepRatio)
        {
            this.DataView.ZoomInViewRect(oViewRect, tKeepRatio);
            ZoomData(ClampZoomValue(this.DataView.XZoom), ClampZoomValue(this.DataView.YZoom));
        }

        public void ZoomOutDataRect(RectangleD oDataRect, bool tKeepRatio)
        {
            this.DataView.ZoomOutDataRect(oDataRect, tKeepRatio);
            ZoomData(ClampZoomValue(this.DataView.XZoom), ClampZoomValue(this.DataView.YZoom));
        }

        public void ZoomOutViewRect(System.Drawing.Rectangle oViewRect, bool tKeepRatio)
        {
            this.DataView.ZoomOutViewRect(oViewRect, tKeepRatio);
            ZoomData(ClampZoomValue(this.DataView.XZoom), ClampZoomValue(this.DataView.YZoom));
        }

        /// <summary>
        /// The current factors as held by the data view; after any zoom method here they are within
        /// the ClampZoomValue range.
        /// </summary>
        public double XDataZoom
        {
            get { return this.DataView.XZoom; }
        }

        public double YDataZoom
        {
            get { return this.DataView.YZoom; }
        }

        /// <summary>
        /// Moves the view's center to dx in data units. AdjustViewPoint may then move it back if
        /// the view would leave DataArea.
        /// </summary>
        public void ScrollXTo(double dx)
        {
            this.DataView.ScrollXTo(dx);
            AdjustViewPoint();
            OnCurrentViewAreaChanged();
        }

        public void ScrollYTo(double dy)
        {
            this.DataView.ScrollYto(dy);
            AdjustViewPoint();
            OnCurrentViewAreaChanged();
        }

        /// <summary>
        /// The amount is interpreted by the data view as a percentage. The result is corrected into
        /// DataArea and announced like the absolute scrolls.
        /// </summary>
        public void ScrollX(double dPercent)
        {
            this.DataView.ScrollX(dPercent);
            AdjustViewPoint();
            OnCurrentViewAreaChanged();
        }

        public void ScrollY(double dPercent)
        {
            this.DataView.ScrollY(dPercent);
            AdjustViewPoint();
            OnCurrentViewAreaChanged();
        }

        /// <summary>
        /// This returns 0 whenever the data fits within the view width, which disables the scroll
        /// range. Values are rounded by adding 0.5 and truncating. For example, with DataArea 0 to
        /// 100 and view width 40, the range is 0 to 60. With X inverted, Max is -Left = 0 and Min
        /// is -(100 - 40) = -60, so the bar runs backwards through data space.
        /// </summary>
        public int HScrollMaxValue
        {
            get
            {
                int iRet;
                if (JudgeConstant.IsLessEqual(this.DataArea.Width, this.CurrentViewArea.Width))
                {
                    return 0;
                }
                else if (this.DataXAxisSetting.IsIverted == true)
                {
                    iRet = (int)((this.DataArea.Left + 0.5) * -1);
                }
                else
                {
                    iRet = (int)(this.DataArea.Right - this.CurrentViewArea.Width + 0.5);
                }
                return (iRet);
            }
        }

        /// <summary>
        /// The lower bound matches HScrollMaxValue. It is negated and taken from the right-hand end
        /// when X is inverted, so Min stays at or below Max.
        /// </summary>
        public int HScrollMinValue
        {
            get
            {
                int iRet;
                if (JudgeConstant.IsLessEqual(this.DataArea.Width, this.CurrentViewArea.Width))
                {
                    return 0;
                }
                else if (this.DataXAxisSetting.IsIverted == true)
                {
                    iRet = (int)((this.DataArea.Right - this.CurrentViewArea.Width + 0.5) * -1);
                }
                else
                {
                    iRet = (int)(this.DataArea.Left + 0.5);
                }
                return (iRet);
            }
        }

        /// <summary>
        /// The view's left edge, rounded the same way and negated when X is inverted, so it stays
        /// in the same units as HScrollMinValue and HScrollMaxValue.
        /// </summary>
        public int HScrollPosition
        {
            get
            {
                int iRet;
                if (JudgeConstant.IsLessEqual(this.DataArea.Width, this.CurrentViewArea.Width))
                {
                    return 0;
                }
                iRet = (int)(this.CurrentViewArea.Left + 0.5);
                if (this.DataXAxisSetting.IsIverted == true)
                {
                    iRet *= -1;
                }
                return (iRet);
            }
        }

        /// <summary>
        /// The vertical counterpart, using Top, Bottom and Height. CreateRect and CreateSubstantial
        /// both invert Y, so for those the negated branches give the range.
        /// </summary>
        public int VScrollMaxValue
        {
            get
            {
                int iRet;
                if (JudgeConstant.IsLessEqual(this.DataArea.Height, this.CurrentViewArea.Height))
                {
                    return 0;
                }
                else if (this.DataYAxisSettings.IsIverted == true)
                {
                    iRet = (int)((this.DataArea.Top + 0.5) * -1);
                }
                else
                {
                    iRet = (int)(this.DataArea.Bottom - this.CurrentViewArea.Height + 0.5);
                }
                return (iRet);
            }
        }

        /// <summary>
        /// The lower bound matches VScrollMaxValue. When Y is inverted it is minus the largest view
        /// top.
        /// </summary>
        public int VScrollMinValue
        {
            get
            {
                int iRet;
                if (JudgeConstant.IsLessEqual(this.DataArea.Height, this.CurrentViewArea.Height))
                {
                    return 0;
                }
                else if (this.DataYAxisSettings.IsIverted == true)
                {
                    iRet = (int)((this.DataArea.Bottom - this.CurrentViewArea.Height + 0.5) * -1);
                }
                else
                {
                    iRet = (int)(this.DataArea.Top + 0.5);
                }
                return (iRet);
            }
        }

        /// <summary>
        /// The view's top edge, rounded and negated when Y is inverted, so it is in the same units
        /// as the vertical range.
        /// </summary>
        public int VScrollPosition
        {
            get
            {
                int iRet;
                if (JudgeConstant.IsLessEqual(this.DataArea.Height, this.CurrentViewArea.Height))
                {
                    return 0;
                }
                iRet = (int)(this.CurrentViewArea.Top + 0.5);
                if (this.DataYAxisSettings.IsIverted == true)
                {
                    iRet *= -1;
                }
                return (iRet);
            }
        }

        #endregion
        #region CoordinateTransform
        /// <summary>
        /// Converts a data point to a drawing point through the data view's current zoom, scroll
        /// and axis settings. GPtoDP goes the other way.
        /// </summary>
        public PointD DPtoGP(Calc2d.Element.IRPoint2d oDataPoint)
        {
            return (this.DataView.DPtoGP(oDataPoint));
        }

        public PointD DPtoGP(PointD oDataPoint)
        {
            return (this.DataView.DPtoGP(oDataPoint));
        }

        public void DPtoGP(PointD[] oDataPoints)
        {
            this.DataView.DPtoGP(oDataPoints);
        }

        public PointD GPtoDP(PointD oPoint)
        {
            return (this.DataView.GPtoDP(oPoint));
        }

        /// <summary>
        /// Angle conversions also go through the data view, so axis inversion set via the axis
        /// settings is applied there.
        /// </summary>
        public double DrawAngleToDataAngle(double dAngle)
        {
            return this.DataView.DrawAngleToDataAngle(dAngle);
        }

        public double DataAngleToDrawAngle(double dAngle)
        {
            return this.DataView.DataAngleToDrawAngle(dAngle);
        }

        #endregion
    }

    /// <summary>
    /// CollationDrawManager (GlassSet - TimsImage Collation)
    /// </summary>
    public sealed class CollationDrawManager : ContAnaDrawManager
    {
        #region Fields

        /// <summary>
        /// Index 0 of the data view's layers, below the four fixed layers, because the constructor
        /// requests exactly one extra layer.
        /// </summary>
        private readonly IDrawControl moCollationLayer;

        #endregion

        #region Public Properties

        /// <summary>
        /// GetCollationLayer
        /// </summary>
        public IDrawControl CollationLayer
        {
            get { return this.moCollationLayer; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Private, so instances come only from CreateSubstantial. The base constructor runs first
        /// and builds five data layers.
        /// </summary>
        private CollationDrawManager(System.Drawing.Size oSize, AxisSettings oHAxis, AxisSettings oVAxis)
            : base(oSize, oHAxis, oVAxis, 1)
        {
            // The base class took indexes 1 to 4 for the fixed layers, leaving index 0 for this
            // layer.
            this.moCollationLayer = this.DataView.GetLayers()[0];
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// 外形寸法か重心位置であるかを含めず
        /// </summary>
        /// <param name="oSize"></param>
        /// <returns></returns>
        internal static CollationDrawManager CreateSubstantial(System.Drawing.Size oSize)
        {
	        // Same axis setup as CreateRect: metric, origin 0, Y inverted. The instance
	        // additionally carries the collation layer.
	        AxisSettings x = new AxisSettings();
	        x.DataUnit = E_DataUnit.Metric;
	        x.IsIverted = false;
	        x.OriginValue = 0;
	        AxisSettings y = new AxisSettings();
	        y.DataUnit = E_DataUnit.Metric;
	        y.IsIverted = true;
	        y.OriginValue = 0;
	        CollationDrawManager instance = new CollationDrawManager(oSize, x, y);
	        return instance;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Construct Original ImageWindowが重なる前の素材を作る
        /// </summary>
        /// <param name="oGraphics"></param>
        /// <returns></returns>
        public sealed override System.Drawing.Image CreateImage(System.Drawing.Graphics oGraphics)
        {
            // Composites in the same order as the base method, except that the collation layer is
            // drawn between the grid and the frame, keyed by DataBackColor. The parameterless
            // CreateImage in the base class reaches this override through virtual dispatch.
            System.Drawing.Image tDrawImage = new System.Drawing.Bitmap(this.InfoLayer.Image.Width, this.InfoLayer.Image.Height);
            ((System.Drawing.Bitmap)tDrawImage).SetResolution(oGraphics.DpiX, oGraphics.DpiY);

            using (System.Drawing.Graphics oImageBufferGraphics = System.Drawing.Graphics.FromImage(tDrawImage))
            {
                using (System.Drawing.Brush oDataBrush = new System.Drawing.SolidBrush(this.InfoBackColor))
                {
                    oImageBufferGraphics.FillRectangle(oDataBrush, 0, 0, tDrawImage.Width, tDrawImage.Height);
                }

                using (System.Drawing.Imaging.ImageAttributes oDataImageAttribute = new System.Drawing.Imaging.ImageAttributes())
                {
                    // データエリアのImageクラスに対して背景色切り抜き用の色を設定
                    oDataImageAttribute.SetColorKey(this.DataBackColor, this.DataBackColor);

                    // Shared destination rectangle, placing every data-sized layer at the data
                    // layer's position within the whole view.
                    var tDataRect = new System.Drawing.Rectangle(this.DataView.LayerX, this.DataView.LayerY, this.DataView.LayerWidth, this.DataView.LayerHeight);

                    // グリッドの描画
                    oImageBufferGraphics.DrawImage(this.GridLayer.Image, this.DataView.LayerX, this.DataView.LayerY, this.DataView.LayerWidth, this.DataView.LayerHeight);

                    // 照合レイヤの描画
                    oImageBufferGraphics.DrawImage(this.CollationLayer.Image, tDataRect, 0, 0, this.DataView.LayerWidth, this.DataView.LayerHeight, System.Drawing.GraphicsUnit.Pixel, oDataImageAttribute);

                    // フレームの描画
                    oImageBufferGraphics.DrawImage(this.FrameLayer.Image, tDataRect, 0, 0, this.DataView.LayerWidth, this.DataView.LayerHeight, System.Drawing.GraphicsUnit.Pixel, oDataImageAttribute);

                    // データレイヤの描画
                    oImageBufferGraphics.DrawImage(this.ResultLayer.Image, tDataRect, 0, 0, this.DataView.LayerWidth, this.DataView.LayerHeight, System.Drawing.GraphicsUnit.Pixel, oDataImageAttribute);

                    // 選択レイヤの描画
                    oImageBufferGraphics.DrawImage(this.SelectionLayer.Image, tDataRect, 0, 0, this.DataView.LayerWidth, this.DataView.LayerHeight, System.Drawing.GraphicsUnit.Pixel, oDataImageAttribute);

                    // 上軸に背景色切り抜き用の色を設定
                    oDataImageAttribute.SetColorKey(this.InfoBackColor, this.InfoBackColor);

                    // 上軸の描画
                    this.TopScaleItem.DrawImage(oImageBufferGraphics, oDataImageAttribute);

                    // 初期化してある情報レイヤのImageクラスを重ねて描画する
                    oImageBufferGraphics.DrawImage(this.InfoLayer.Image,
                        new System.Drawing.Rectangle(this.InfoView.LayerX, this.InfoView.LayerY, this.InfoView.LayerWidth, this.InfoView.LayerHeight),
                        0, 0, this.InfoView.LayerWidth, this.InfoView.LayerHeight,
                        System.Drawing.GraphicsUnit.Pixel, oDataImageAttribute);

                    // 縦軸の描画
                    this.VScaleItem.DrawImage(oImageBufferGraphics, oDataImageAttribute);

                    // 下軸の描画
                    this.HScaleItem.DrawImage(oImageBufferGraphics, oDataImageAttribute);
                }
            }
            // The caller owns and must dispose the returned bitmap.
            return tDrawImage;
        }
        #endregion
    }
}
