// Stand-in for the maker's Drawing toolkit (not in this tree): only what ContAna calls.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.Drawing
{
    /// <summary>
    /// A view that maps data coordinates to pixels of its layer area (the control less its margins)
    /// and holds drawing layers, painted one over another.
    /// </summary>
    public partial class ViewControl : Control
    {
        #region Fields

        private Margins moMargins;
        private AxisSettings moXAxis;
        private AxisSettings moYAxis;
        private readonly E_BasePointLocation meBaseLocation;
        private readonly DrawLayer[] moLayers;
        private PointD moBasePoint;
        private double mdXZoom = 1.0;
        private double mdYZoom = 1.0;
        /// <summary>Pixels a data unit (um) takes at zoom 1: a zoom is the magnification of the screen (96 pixels an inch) over the data.</summary>
        private const double PIXELS_PER_UNIT = 96.0 / 25400.0;
        private float mfDpi = 96f;
        private readonly DrawLayer moProfiler;

        #endregion

        #region Constructors

        /// <summary>
        /// A view whose data origin sits at the layer's upper left.
        /// </summary>
        public ViewControl(Size oSize, Color oBackColor, Margins oMargins, AxisSettings oXAxis, AxisSettings oYAxis, int iLayerCount)
            : this(oSize, oBackColor, oMargins, oXAxis, oYAxis, E_BasePointLocation.UpperLeft, iLayerCount)
        {
        }

        /// <summary>
        /// A view whose data origin sits at the given place of the layer area.
        /// </summary>
        public ViewControl(Size oSize, Color oBackColor, Margins oMargins, AxisSettings oXAxis, AxisSettings oYAxis, E_BasePointLocation eBaseLocation, int iLayerCount)
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            this.BackColor = oBackColor;
            this.moMargins = oMargins ?? new Margins(0, 0, 0, 0);
            this.moXAxis = oXAxis ?? new AxisSettings();
            this.moYAxis = oYAxis ?? new AxisSettings();
            this.meBaseLocation = eBaseLocation;
            this.moLayers = new DrawLayer[Math.Max(iLayerCount, 0)];
            for (int i = 0; i < this.moLayers.Length; i++)
            {
                this.moLayers[i] = new DrawLayer(this);
            }
            this.moProfiler = new DrawLayer(this);
            this.SetSize(oSize);
            // The data origin starts at the base location.
            this.moBasePoint = new PointD();
        }

        #endregion

        #region Properties

        /// <summary>The layer area in control pixels.</summary>
        public Rectangle LayerRectangle
        {
            get
            {
                return new Rectangle(this.moMargins.Left, this.moMargins.Top,
                    Math.Max(this.Width - this.moMargins.Left - this.moMargins.Right, 1),
                    Math.Max(this.Height - this.moMargins.Top - this.moMargins.Bottom, 1));
            }
        }

        /// <summary>Left of the layer area.</summary>
        public int LayerX
        {
            get { return this.LayerRectangle.X; }
        }

        /// <summary>Top of the layer area.</summary>
        public int LayerY
        {
            get { return this.LayerRectangle.Y; }
        }

        /// <summary>Width of the layer area.</summary>
        public int LayerWidth
        {
            get { return this.LayerRectangle.Width; }
        }

        /// <summary>Height of the layer area.</summary>
        public int LayerHeight
        {
            get { return this.LayerRectangle.Height; }
        }

        /// <summary>Magnification along X (screen length over data length).</summary>
        public double XZoom
        {
            get { return this.mdXZoom; }
        }

        /// <summary>Magnification along Y (screen length over data length).</summary>
        public double YZoom
        {
            get { return this.mdYZoom; }
        }

        /// <summary>Pixels per data unit along X.</summary>
        internal double XPixels
        {
            get { return this.mdXZoom * PIXELS_PER_UNIT * UnitLength(this.moXAxis); }
        }

        /// <summary>Pixels per data unit along Y.</summary>
        internal double YPixels
        {
            get { return this.mdYZoom * PIXELS_PER_UNIT * UnitLength(this.moYAxis); }
        }

        /// <summary>
        /// A copy of axis settings.
        /// </summary>
        private static AxisSettings Copy(AxisSettings oAxis)
        {
            return new AxisSettings(oAxis.DataUnit, oAxis.Range, oAxis.IsIverted, oAxis.ZeroOffsetType, oAxis.Offset, oAxis.OriginValue);
        }

        /// <summary>
        /// The length (um) a data unit of the axis takes at zoom 1: a Degree axis holds radians and takes a degree as a millimetre.
        /// </summary>
        private static double UnitLength(AxisSettings oAxis)
        {
            return oAxis.DataUnit == E_DataUnit.Degree ? 180000.0 / Math.PI : 1.0;
        }

        /// <summary>Resolution the view draws for (dots per inch).</summary>
        public float ImageDpi
        {
            get { return this.mfDpi; }
        }

        /// <summary>X axis settings (a copy: the module changes a copy and hands it back through SetAxisSetting).</summary>
        public AxisSettings XAxisSettings
        {
            get { return Copy(this.moXAxis); }
        }

        /// <summary>Y axis settings (a copy, as XAxisSettings).</summary>
        public AxisSettings YAxisSettings
        {
            get { return Copy(this.moYAxis); }
        }

        /// <summary>The data point at the centre of the layer area, the point ScrollXTo and ScrollYto move.</summary>
        public PointD CurrentViewBasePoint
        {
            get { return this.CenterData(); }
        }

        /// <summary>The data area the layer area shows.</summary>
        public RectangleD CurrentViewData
        {
            get { return this.ViewRectToData(this.LayerRectangle); }
        }

        /// <summary>Where data elements fall on the view (pixels).</summary>
        public IDrawElementProfiler ElementProfiler
        {
            get { return this.moProfiler; }
        }

        #endregion

        #region Coordinates

        /// <summary>Pixel direction of growing X data: +1 rightward, -1 leftward.</summary>
        private double XSign
        {
            get { return this.moXAxis.IsIverted ? -1.0 : 1.0; }
        }

        /// <summary>Pixel direction of growing Y data: +1 downward, -1 upward.</summary>
        private double YSign
        {
            get { return this.moYAxis.IsIverted ? -1.0 : 1.0; }
        }

        /// <summary>The pixel (control coordinates) of the base location.</summary>
        private PointD BasePixel
        {
            get
            {
                Rectangle loLayer = this.LayerRectangle;
                PointF loRatio = DrawTool.LocationRatio(this.meBaseLocation);
                return new PointD(loLayer.Left + loRatio.X * loLayer.Width, loLayer.Top + loRatio.Y * loLayer.Height);
            }
        }

        /// <summary>
        /// Data point to graphics point (control pixels).
        /// </summary>
        public PointD DPtoGP(PointD oDataPoint)
        {
            PointD loBase = this.BasePixel;
            return new PointD(loBase.X + this.XSign * (oDataPoint.X - this.moBasePoint.X) * this.XPixels,
                              loBase.Y + this.YSign * (oDataPoint.Y - this.moBasePoint.Y) * this.YPixels);
        }

        /// <summary>
        /// 2D data point (X, Z) to graphics point (control pixels).
        /// </summary>
        public PointD DPtoGP(IRPoint2d oDataPoint)
        {
            return this.DPtoGP(new PointD(oDataPoint));
        }

        /// <summary>
        /// Data points to graphics points, in place.
        /// </summary>
        public void DPtoGP(PointD[] oDataPoints)
        {
            for (int i = 0; i < oDataPoints.Length; i++)
            {
                oDataPoints[i] = this.DPtoGP(oDataPoints[i]);
            }
        }

        /// <summary>
        /// Graphics point (control pixels) to data point.
        /// </summary>
        public PointD GPtoDP(PointD oGraphicsPoint)
        {
            PointD loBase = this.BasePixel;
            return new PointD(this.moBasePoint.X + this.XSign * (oGraphicsPoint.X - loBase.X) / this.XPixels,
                              this.moBasePoint.Y + this.YSign * (oGraphicsPoint.Y - loBase.Y) / this.YPixels);
        }

        /// <summary>
        /// Angle of a data direction (radians, counter-clockwise from +X in data) as drawn on screen (radians, clockwise from +X in pixels).
        /// </summary>
        public double DataAngleToDrawAngle(double dAngle)
        {
            return Math.Atan2(this.YSign * Math.Sin(dAngle) * this.YPixels, this.XSign * Math.Cos(dAngle) * this.XPixels);
        }

        /// <summary>
        /// Inverse of DataAngleToDrawAngle.
        /// </summary>
        public double DrawAngleToDataAngle(double dAngle)
        {
            return Math.Atan2(this.YSign * Math.Sin(dAngle) / this.YPixels, this.XSign * Math.Cos(dAngle) / this.XPixels);
        }

        #endregion

        #region Size, zoom and scroll

        /// <summary>
        /// The drawing layers, from bottom to top.
        /// </summary>
        public IDrawControl[] GetLayers()
        {
            return (IDrawControl[])this.moLayers.Clone();
        }

        /// <summary>
        /// Resizes the view, keeping the data at the centre of the layer area.
        /// </summary>
        public void SetSize(Size oSize)
        {
            PointD loCenter = this.CenterData();
            this.Size = oSize;
            foreach (DrawLayer loLayer in this.moLayers)
            {
                loLayer.Resize(this.LayerRectangle.Size);
            }
            this.CenterOn(loCenter.X, loCenter.Y);
        }

        /// <summary>
        /// Resizes the view with new margins for a resolution; the zoom follows the change of resolution.
        /// </summary>
        public void SetSizeMargins(Size oSize, Margins oMargins, float fDpi)
        {
            if (fDpi > 0f && fDpi != this.mfDpi)
            {
                this.mdXZoom *= fDpi / this.mfDpi;
                this.mdYZoom *= fDpi / this.mfDpi;
                this.mfDpi = fDpi;
            }
            PointD loCenter = this.CenterData();
            this.moMargins = oMargins ?? new Margins(0, 0, 0, 0);
            this.SetSize(oSize);
            this.CenterOn(loCenter.X, loCenter.Y);
        }

        /// <summary>
        /// Replaces both axis settings, keeping the data centre.
        /// </summary>
        public void SetAxisSetting(AxisSettings oXAxis, AxisSettings oYAxis)
        {
            PointD loCenter = this.CenterData();
            this.moXAxis = oXAxis ?? this.moXAxis;
            this.moYAxis = oYAxis ?? this.moYAxis;
            this.CenterOn(loCenter.X, loCenter.Y);
        }

        /// <summary>
        /// Sets both zooms (pixels per data unit), keeping the data centre.
        /// </summary>
        public void ZoomData(double dXZoom, double dYZoom)
        {
            PointD loCenter = this.CenterData();
            if (dXZoom > 0.0 && !double.IsInfinity(dXZoom))
            {
                this.mdXZoom = dXZoom;
            }
            if (dYZoom > 0.0 && !double.IsInfinity(dYZoom))
            {
                this.mdYZoom = dYZoom;
            }
            this.CenterOn(loCenter.X, loCenter.Y);
        }

        /// <summary>
        /// Zooms so that a data rectangle fills the layer area; tKeepRatio uses one zoom for both axes.
        /// </summary>
        public void ZoomInDataRect(RectangleD oDataRect, bool tKeepRatio)
        {
            double ldX = Math.Abs(oDataRect.Width) > 0.0 ? this.LayerWidth / Math.Abs(oDataRect.Width) / PIXELS_PER_UNIT / UnitLength(this.moXAxis) : double.PositiveInfinity;
            double ldY = Math.Abs(oDataRect.Height) > 0.0 ? this.LayerHeight / Math.Abs(oDataRect.Height) / PIXELS_PER_UNIT / UnitLength(this.moYAxis) : double.PositiveInfinity;
            this.ApplyZoom(ldX, ldY, tKeepRatio, oDataRect.X + oDataRect.Width / 2.0, oDataRect.Y + oDataRect.Height / 2.0);
        }

        /// <summary>
        /// Zooms out so that the area now shown fits into a data rectangle; tKeepRatio uses one factor for both axes.
        /// </summary>
        public void ZoomOutDataRect(RectangleD oDataRect, bool tKeepRatio)
        {
            RectangleD loView = this.CurrentViewData;
            double ldX = Math.Abs(oDataRect.Width) > 0.0 ? this.mdXZoom * Math.Abs(oDataRect.Width) / loView.Width : double.PositiveInfinity;
            double ldY = Math.Abs(oDataRect.Height) > 0.0 ? this.mdYZoom * Math.Abs(oDataRect.Height) / loView.Height : double.PositiveInfinity;
            this.ApplyZoom(ldX, ldY, tKeepRatio, oDataRect.X + oDataRect.Width / 2.0, oDataRect.Y + oDataRect.Height / 2.0);
        }

        /// <summary>
        /// ZoomInDataRect for a rectangle in control pixels.
        /// </summary>
        public void ZoomInViewRect(Rectangle oViewRect, bool tKeepRatio)
        {
            this.ZoomInDataRect(this.ViewRectToData(oViewRect), tKeepRatio);
        }

        /// <summary>
        /// ZoomOutDataRect for a rectangle in control pixels.
        /// </summary>
        public void ZoomOutViewRect(Rectangle oViewRect, bool tKeepRatio)
        {
            this.ZoomOutDataRect(this.ViewRectToData(oViewRect), tKeepRatio);
        }

        /// <summary>
        /// Moves the view so that data X is at the centre.
        /// </summary>
        public void ScrollXTo(double dX)
        {
            this.CenterOn(dX, this.CenterData().Y);
        }

        /// <summary>
        /// Moves the view so that data Y is at the centre.
        /// </summary>
        public void ScrollYto(double dY)
        {
            this.CenterOn(this.CenterData().X, dY);
        }

        /// <summary>
        /// Moves the view along X by a percentage of the shown width.
        /// </summary>
        public void ScrollX(double dPercent)
        {
            this.ScrollXTo(this.CenterData().X + this.CurrentViewData.Width * dPercent / 100.0);
        }

        /// <summary>
        /// Moves the view along Y by a percentage of the shown height.
        /// </summary>
        public void ScrollY(double dPercent)
        {
            this.ScrollYto(this.CenterData().Y + this.CurrentViewData.Height * dPercent / 100.0);
        }

        private RectangleD ViewRectToData(Rectangle oViewRect)
        {
            PointD loA = this.GPtoDP(new PointD(oViewRect.Left, oViewRect.Top));
            PointD loB = this.GPtoDP(new PointD(oViewRect.Right, oViewRect.Bottom));
            return new RectangleD(Math.Min(loA.X, loB.X), Math.Min(loA.Y, loB.Y), Math.Abs(loB.X - loA.X), Math.Abs(loB.Y - loA.Y));
        }

        private void ApplyZoom(double dXZoom, double dYZoom, bool tKeepRatio, double dCenterX, double dCenterY)
        {
            if (tKeepRatio || double.IsInfinity(dXZoom) || double.IsInfinity(dYZoom))
            {
                double ldZoom = Math.Min(dXZoom, dYZoom);
                dXZoom = ldZoom;
                dYZoom = ldZoom;
            }
            if (!double.IsInfinity(dXZoom) && dXZoom > 0.0)
            {
                this.mdXZoom = dXZoom;
                this.mdYZoom = dYZoom;
            }
            this.CenterOn(dCenterX, dCenterY);
        }

        private PointD CenterData()
        {
            Rectangle loLayer = this.LayerRectangle;
            return this.GPtoDP(new PointD(loLayer.Left + loLayer.Width / 2.0, loLayer.Top + loLayer.Height / 2.0));
        }

        private void CenterOn(double dX, double dY)
        {
            PointD loNow = this.CenterData();
            this.moBasePoint = new PointD(this.moBasePoint.X + dX - loNow.X, this.moBasePoint.Y + dY - loNow.Y);
            this.Invalidate();
        }

        #endregion

        #region Painting

        /// <summary>
        /// Paints the layers over the back colour, inside the layer area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle loLayerRect = this.LayerRectangle;
            using (System.Drawing.Imaging.ImageAttributes loAttributes = new System.Drawing.Imaging.ImageAttributes())
            {
                loAttributes.SetColorKey(this.BackColor, this.BackColor);
                foreach (DrawLayer loLayer in this.moLayers)
                {
                    e.Graphics.DrawImage(loLayer.Image, loLayerRect, 0, 0, loLayerRect.Width, loLayerRect.Height, GraphicsUnit.Pixel, loAttributes);
                }
            }
        }

        /// <summary>
        /// Frees the layers' bitmaps.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (DrawLayer loLayer in this.moLayers)
                {
                    loLayer.Dispose();
                }
                this.moProfiler.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
