// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Xml.Serialization;
using Brasanor.Selrazo.Tims.Document.Events;
using Brasanor.Selrazo.Tims.Document.File.FrameWriter;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Document.Panel;
using Brasanor.Selrazo.Tims.Document.SmartToolBar;
using Brasanor.Selrazo.Tims.Document.Statistics.StatisticsContAna;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Frame placed on a page of the document: shows form data inside its rectangle (millimetres)
    /// </summary>
    public class Frame : IDisposable
    {
        #region ----- Variable -----
        /// <summary>Form data shown</summary>
        private readonly List<IFormData> moFormDataList = new List<IFormData>();
        /// <summary>Rectangle on the page (mm)</summary>
        private RectangleDouble moRectangle = new RectangleDouble(PointF.Empty, new SizeDouble());
        #endregion

        #region ----- Constructor -----
        /// <summary>Constructor: no size limits</summary>
        public Frame()
        {
        }

        /// <summary>Constructor with the size limits (mm)</summary>
        public Frame(float fMinWidth, float fMaxWidth, float fMinHeight, float fMaxHeight)
        {
            moRectangle = new RectangleDouble(PointF.Empty, new SizeDouble(fMinWidth, fMinWidth, fMaxWidth, fMinHeight, fMinHeight, fMaxHeight));
        }
        #endregion

        #region ----- Event -----
        /// <summary>Raised when the frame is moved or resized</summary>
        public event EventHandler<FrameEventArgs> FrameLocationSizeChanged;
        #endregion

        #region ----- Property -----
        /// <summary>Document of the frame (the host's state, not part of a settings file)</summary>
        [XmlIgnore]
        public Document Document { get; set; }
        /// <summary>Form data shown (the host's state)</summary>
        [XmlIgnore]
        public List<IFormData> FormDataList { get { return moFormDataList; } }
        /// <summary>Batch save setting</summary>
        public FrameBatchSaveSettingCond FrameBatchSaveSettingCond { get; } = new FrameBatchSaveSettingCond();

        /// <summary>Rectangle on the page (mm); setting it raises FrameLocationSizeChanged</summary>
        [XmlIgnore]
        public RectangleDouble Rectangle
        {
            get { return moRectangle; }
            set
            {
                bool tSize = value.Size.Width != moRectangle.Size.Width || value.Size.Height != moRectangle.Size.Height;
                moRectangle = value;
                FrameLocationSizeChanged?.Invoke(this, new FrameLocationSizeChangeEventArgs(this, tSize));
            }
        }

        /// <summary>Top left on the page (mm); setting it raises FrameLocationSizeChanged</summary>
        public PointF Location
        {
            get { return moRectangle.Location; }
            set { Rectangle = new RectangleDouble(value, moRectangle.Size); }
        }
        /// <summary>Size (mm); setting it raises FrameLocationSizeChanged</summary>
        public SizeDouble Size
        {
            get { return moRectangle.Size; }
            set { Rectangle = new RectangleDouble(moRectangle.Location, value); }
        }
        /// <summary>Width (mm), held within the size range</summary>
        public double Width
        {
            get { return moRectangle.Size.Width; }
            set { SetSize(value, moRectangle.Size.Height); }
        }
        /// <summary>Height (mm), held within the size range</summary>
        public double Height
        {
            get { return moRectangle.Size.Height; }
            set { SetSize(moRectangle.Size.Width, value); }
        }
        /// <summary>Top (mm)</summary>
        public double Top { get { return moRectangle.Y; } }
        /// <summary>Whether the frame was disposed (the host's state, not part of a settings file)</summary>
        [XmlIgnore]
        public bool IsDisposed { get; private set; }

        /// <summary>Inner rectangle on the page (mm)</summary>
        public RectangleF InnerRectangle
        {
            get { return new RectangleF((float)moRectangle.X, (float)moRectangle.Y, (float)moRectangle.Size.Width, (float)moRectangle.Size.Height); }
        }
        /// <summary>Inner rectangle in pixels at zoom 1</summary>
        public System.Drawing.Rectangle InnerRectanglePixel { get { return ToPixel(1.0, 96f, 96f); } }
        /// <summary>Inner rectangle in pixels at the document zoom</summary>
        public System.Drawing.Rectangle InnerRectanglePixelZoom { get { return ToPixel(Zoom, 96f, 96f); } }
        /// <summary>Inner size in pixels at zoom 1</summary>
        public Size InnerSizePixel { get { return InnerRectanglePixel.Size; } }
        /// <summary>Whether the frame is filled</summary>
        public virtual bool Filled { get { return false; } }
        /// <summary>Whether a double click is supported</summary>
        public virtual bool IsDblClickSupported { get { return false; } }
        /// <summary>Whether the frame shows an image</summary>
        public virtual bool IsImageFrame { get { return false; } }
        /// <summary>Whether the frame is saved in batch</summary>
        public virtual bool IsBatchFrameSave { get { return false; } }
        /// <summary>Statistics type</summary>
        public virtual E_FrameStatisticsType StatisticsType { get { return default(E_FrameStatisticsType); } }
        /// <summary>Zoom of the document</summary>
        private double Zoom { get { return Document?.DocumentControl?.Zoom ?? 1.0; } }
        #endregion

        #region ----- Geometry -----
        /// <summary>Inner rectangle in pixels of a graphics at zoom 1</summary>
        public System.Drawing.Rectangle InnerRectanglePixelGraphics(Graphics oGraphics)
        {
            return ToPixel(1.0, oGraphics.DpiX, oGraphics.DpiY);
        }
        /// <summary>Inner rectangle in pixels of a graphics at the document zoom</summary>
        public System.Drawing.Rectangle InnerRectanglePixelZoomGraphics(Graphics oGraphics)
        {
            return ToPixel(Zoom, oGraphics.DpiX, oGraphics.DpiY);
        }
        /// <summary>Inner size in pixels of a graphics</summary>
        public Size InnerSizePixelGraphics(Graphics oGraphics)
        {
            return InnerRectanglePixelGraphics(oGraphics).Size;
        }
        /// <summary>Rectangle (mm) in pixels</summary>
        private System.Drawing.Rectangle ToPixel(double dZoom, float fDpiX, float fDpiY)
        {
            RectangleF oRect = InnerRectangle;
            double dX = dZoom * fDpiX / 25.4, dY = dZoom * fDpiY / 25.4;
            return new System.Drawing.Rectangle((int)Math.Round(oRect.X * dX), (int)Math.Round(oRect.Y * dY), (int)Math.Round(oRect.Width * dX), (int)Math.Round(oRect.Height * dY));
        }
        /// <summary>Opens a container at the inner rectangle (mm)</summary>
        public GraphicsContainer MakeContainer(Graphics oGraphics)
        {
            RectangleF oRect = InnerRectangle;
            return MakeContainer(oGraphics, oRect, new RectangleF(0, 0, oRect.Width, oRect.Height), GraphicsUnit.Millimeter);
        }
        /// <summary>Opens a container mapping a source rectangle to a destination rectangle, both in eUnit (Mono's
        /// BeginContainer ignores the rectangles, so the mapping is set on the container's transform)</summary>
        public GraphicsContainer MakeContainer(Graphics oGraphics, RectangleF oDest, RectangleF oSrc, GraphicsUnit eUnit)
        {
            GraphicsContainer loState = oGraphics.BeginContainer();
            oGraphics.PageUnit = eUnit;
            oGraphics.TranslateTransform(oDest.X - oSrc.X * oDest.Width / oSrc.Width, oDest.Y - oSrc.Y * oDest.Height / oSrc.Height);
            oGraphics.ScaleTransform(oDest.Width / oSrc.Width, oDest.Height / oSrc.Height);
            return loState;
        }
        #endregion

        #region ----- Method -----
        /// <summary>Resizes within the size range</summary>
        private void SetSize(double dWidth, double dHeight)
        {
            SizeDouble oSize = moRectangle.Size.Clone();
            oSize.Width = dWidth;
            oSize.Height = dHeight;
            Size = oSize;
        }

        /// <summary>Releases the frame: it leaves its document and its form data</summary>
        public virtual void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;
            Document?.RemoveFrame(this);
            foreach (IFormData oFormData in moFormDataList) (oFormData as AbstractFormData)?.FrameList.Remove(this);
        }

        /// <summary>Adds shown form data</summary>
        public void AddFormData(IFormData oFormData)
        {
            moFormDataList.Add(oFormData);
            (oFormData as AbstractFormData)?.FrameList.Add(this);
        }

        /// <summary>Index of the frame on its page, -1 when not placed</summary>
        public int FrameIndex()
        {
            return Document == null ? -1 : Document.FrameList.IndexOf(this);
        }

        /// <summary>Shows the frame again: redraws it (its display controller stays as it is)</summary>
        public void DisplayFrame()
        {
            Invalidate();
        }

        /// <summary>Redraws the frame on the screen</summary>
        public void Invalidate()
        {
            FrameControl()?.Invalidate();
        }

        /// <summary>New frame of the same type with the same contents</summary>
        public Frame Clone()
        {
            Frame oFrame = (Frame)Activator.CreateInstance(GetType());
            oFrame.Copy(this);
            return oFrame;
        }

        /// <summary>Copies the rectangle and the document; the shown data stay the frame's own (a default frame lends its settings only)</summary>
        public virtual void Copy(Frame oFrame)
        {
            moRectangle = new RectangleDouble(oFrame.moRectangle.Location, oFrame.moRectangle.Size.Clone());
            Document = oFrame.Document;
        }

        /// <summary>Names of the form data, one a line</summary>
        public static string MakeDataInfoString(List<IFormData> oFormDataList)
        {
            StringBuilder oText = new StringBuilder();
            foreach (IFormData oFormData in oFormDataList)
            {
                if (oText.Length > 0) oText.AppendLine();
                oText.Append(oFormData.DisplayNameForTree);
            }
            return oText.ToString();
        }

        /// <summary>Brings the frame up to date with its recalculated data (frames showing results override it)</summary>
        public virtual bool UpdateCalc(bool tChangeData, bool tReadDocument)
        {
            return true;
        }
        #endregion

        #region ----- Hooks -----
        /// <summary>Before the frame is deleted</summary>
        public virtual void BeforeDelete() { }
        /// <summary>Before the frame is shown</summary>
        public virtual void BeforeDisplay() { }
        /// <summary>Frame line width changed</summary>
        public virtual void ChangeFrameLineWidth() { }
        /// <summary>System conditions changed</summary>
        public virtual void ChangeSysCond() { }
        /// <summary>Checks the data</summary>
        public virtual void CheckData() { }
        /// <summary>Checks the options</summary>
        public virtual void CheckOption(CheckDocumentOption oDocumentOption) { }
        /// <summary>Clipboard data type</summary>
        public virtual E_ClipBoardDataType ClipBoardDataType() { return E_ClipBoardDataType.NONE; }
        /// <summary>Rectangle on double click</summary>
        public virtual RectangleDouble DblClickedRectangle() { return moRectangle; }
        /// <summary>Icon shown</summary>
        public virtual Icon DisplayIcon() { return null; }
        /// <summary>Text shown</summary>
        public virtual string DisplayText() { return FrameName(); }
        /// <summary>Loads from the document stream</summary>
        public virtual void DocLoad(DocStreamController oStreamCont, string sLoadPath) { }
        /// <summary>Saves into the document stream</summary>
        public virtual void DocSave(DocStreamController oStreamCont, string sSavePath) { }
        /// <summary>Draws the frame border</summary>
        public virtual void Draw(Graphics oCanvas) { }
        /// <summary>Frame category</summary>
        public virtual string FrameCategory() { return GetType().Name; }
        /// <summary>Frame control</summary>
        public virtual FrameControl FrameControl() { return null; }
        /// <summary>Frame name</summary>
        public virtual string FrameName() { return GetType().Name; }
        /// <summary>Frame shape</summary>
        public virtual E_FrameShapeType FrameShapeType() { return default(E_FrameShapeType); }
        /// <summary>Writers of the frame</summary>
        protected virtual List<IFrameWriter> FrameWriter() { return new List<IFrameWriter>(); }
        /// <summary>Writers of the frame, for the host's save frame</summary>
        public List<IFrameWriter> FrameWriterList() { return FrameWriter(); }
        /// <summary>Judgement</summary>
        public virtual E_DtpResult JudgeValue() { return E_DtpResult.Normal; }
        /// <summary>Map id</summary>
        public virtual int MapId() { return 0; }
        /// <summary>Operation panel</summary>
        public virtual OperationControl OperationControl() { return null; }
        /// <summary>Result panel</summary>
        public virtual ResultControl ResultControl() { return null; }
        /// <summary>Saves the settings as default</summary>
        public virtual void SaveDefault() { }
        /// <summary>Smart toolbar</summary>
        public virtual SmartToolBarControl SmartToolBar() { return null; }
        /// <summary>Updates a frame read from an older version</summary>
        public virtual void UpdateFrame(VersionInfo oVersionInfo) { }
        #endregion
    }

    /// <summary>
    /// Batch save setting of a frame
    /// </summary>
    public class FrameBatchSaveSettingCond
    {
        /// <summary>Whether the batch save runs</summary>
        public bool IsSaveExecute { get; set; }
    }
}
