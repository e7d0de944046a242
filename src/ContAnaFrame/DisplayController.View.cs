/*
 * Runs the view side of a display panel. It creates its draw manager on first use and converts
 * mouse positions between pixel and data coordinates. Mouse moves and releases go to zoom,
 * hand-scroll, drawing-center, point-input or layout-editing behavior, depending on which
 * operation is active. In layout editing, selected layout targets are hidden, dragged together by
 * their offset from the last one, drawn in highlight colors and put back when the selection is
 * cleared. View state is cached in fields that are exposed as XML elements and pushed back to the
 * draw manager through the Set... methods. Double-click activation subscribes handlers that keep
 * the overview panel and the padded data area in step with data and view changes, and deactivation
 * removes them.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    using Brasanor.Selrazo.Calc2d.Element;
    using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.RectGrid;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
    using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.DimensionLineDelete;
    using Brasanor.Selrazo.Tims.ContAna.Drawing;
    using Brasanor.Selrazo.Tims.ContAna.MenuItem;
    using Brasanor.Selrazo.Tims.DisposeTool;
    using Brasanor.Selrazo.Tims.Dtp.CustomCursors;
    using Brasanor.Selrazo.Tims.Document.Command;
    using Brasanor.Selrazo.Tims.Document.Manager;
    using Brasanor.Selrazo.Tims.Drawing;
    using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;
    using Brasanor.Selrazo.Tims.SysCond.CheckValue;
    using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar;
    using C1.Win.C1Command;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using E_HandMode = Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.HandTool.E_HandMode;

    public abstract partial class DisplayController : DisposableType, IEventCancellation, IDisplayController, IResultDrawControl, IElementSelectionControl
    {
        private Dictionary<double, PointD> moEmissionRadiusDrawValues = new Dictionary<double, PointD>();
        private Dictionary<double, PointD> moAngleDrawValues = new Dictionary<double, PointD>();
        [NonSerialized]
        private RectGridDrawItem moGridDrawItem = new RectGridDrawItem();
        /// <summary>
        /// Resolution passed to DrawManager.SetSize together with the stored size; 96 is the
        /// standard Windows logical DPI.
        /// </summary>
        private float mfDpi = 96f;
        [NonSerialized]
        private PointD moMouseDownPoint = new PointD();
        [NonSerialized]
        private MouseCursorControl moCursorControl = new MouseCursorControl();
        [NonSerialized]
        private List<ILayoutTarget> moLayoutTargetList = new List<ILayoutTarget>();
        [NonSerialized]
        private readonly CheckBool moCheckAutoZoomFlag = new CheckBool(true);
        /// <summary>
        /// Stored proportional preference. The effective value in IsProportional also requires
        /// IsProportionalModeSupported.
        /// </summary>
        private bool mtIsProportional = true;
        [NonSerialized]
        private RectangleD moCurrentViewData = new RectangleD(0.0, 0.0, 1.0, 1.0);
        [NonSerialized]
        private PointD moDispZoom = new PointD(1.0, 1.0);

        /// <summary>
        /// Backing delegate for ChangeImageUpdateEvent, invoked by ChangeImageUpdate.
        /// </summary>
        [NonSerialized]
        private EventHandler<EventArgs> moChangeImageUpdateEvent;

        public event EventHandler<EventArgs> ChangeImageUpdateEvent
        {
            // Lock-free subscription: combine the new handler with a snapshot, then swap it in
            // only if the field still holds that snapshot. If another thread changed the field in
            // between, the loop retries on the newer value, so concurrent subscriptions are not
            // lost.
            add
            {
                EventHandler<EventArgs> oCurrent = this.moChangeImageUpdateEvent;
                EventHandler<EventArgs> oExpected;
                do
                {
                    oExpected = oCurrent;
                    EventHandler<EventArgs> oCombined = (EventHandler<EventArgs>) Delegate.Combine(oExpected, value);
                    oCurrent = Interlocked.CompareExchange(ref this.moChangeImageUpdateEvent, oCombined, oExpected);
                }
                while (oCurrent != oExpected);
            }
            // Same compare-and-retry loop as add, so a concurrent add or remove cannot overwrite
            // this removal.
            remove
            {
                EventHandler<EventArgs> oCurrent = this.moChangeImageUpdateEvent;
                EventHandler<EventArgs> oExpected;
                do
                {
                    oExpected = oCurrent;
                    EventHandler<EventArgs> oRemaining = (EventHandler<EventArgs>) Delegate.Remove(oExpected, value);
                    oCurrent = Interlocked.CompareExchange(ref this.moChangeImageUpdateEvent, oRemaining, oExpected);
                }
                while (oCurrent != oExpected);
            }
        }

        [NonSerialized]
        private Size moDrawManagerSize = new Size(120, 120);
        [NonSerialized]
        private RectangleD moDrawManagerDataArea = new RectangleD();

        protected DisplayController()
        {
        }

        public virtual void CheckData()
        {
        }

        /// <summary>
        /// Order matters here. The copied size is applied to the draw manager before the data area
        /// is copied. SetViewRectangle zooms to the copied rectangle and then applies this object's
        /// DispZoom as it was before the final assignment. The data area, AutoZoomFlag and
        /// IsProportional are only stored, not pushed to the draw manager.
        /// </summary>
        public virtual void Copy(DisplayController obj)
        {
            this.AllAreaDisplay = obj.AllAreaDisplay;
            this.DrawManagerSize = obj.DrawManagerSize;
            this.SetDrawManagerSize();
            this.DrawManagerDataArea = obj.DrawManagerDataArea;
            this.AutoZoomFlag = obj.AutoZoomFlag;
            this.ViewRectagle = obj.ViewRectagle;
            this.SetViewRectangle();
            this.IsProportional = obj.IsProportional;
            this.DispZoom = obj.DispZoom;
        }

        /// <summary>
        /// Subscribed to FormDataAreaChanged in DblClickEventRegist; recomputes the padded
        /// scrollable data area from the new data bounds.
        /// </summary>
        private void OnDataBoundsChanged(object sender, EventArgs e)
        {
            this.PrepareToDraw();
        }

        /// <summary>
        /// Also subscribed to FormDataAreaChanged, so both the overview contents and the data area
        /// follow data changes.
        /// </summary>
        private void OnFormDataAreaChanged(object sender, EventArgs e)
        {
            this.UpdateOverViewData();
        }

        /// <summary>
        /// Follows the draw manager's CurrentViewAreaChanged so the overview's view marker tracks
        /// scrolling and zooming.
        /// </summary>
        private void OnCurrentViewAreaChanged(object sender, EventArgs e)
        {
            this.UpdateCurrentViewArea();
        }

        /// <summary>
        /// Notifies subscribers with this controller as sender; does nothing when there are none.
        /// </summary>
        private void ChangeImageUpdate()
        {
            if (this.moChangeImageUpdateEvent != null)
            {
                this.moChangeImageUpdateEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Converts the pixel position to data coordinates and returns cursor position info in
        /// every branch. Outside the current view area the cursor is reset and no point is
        /// reported. Otherwise the order of precedence is zoom, hand, drawing center, point input
        /// (layout mode off), then layout editing.
        /// </summary>
        public CursorPositionEventArgs MouseMove(MouseEventArgs e)
        {
            PointD ptd2;
            PointD ptd = DrawManager.GPtoDP(new PointD(e.X, e.Y));
            RectangleD currentViewArea = DrawManager.CurrentViewArea;
            if (!currentViewArea.Contains(ptd))
            {
                ((Control) FrameContAna.FrameControl()).Cursor = Cursors.Default;
                return CursorPositionInfo();
            }
            Point2d oClickPoint = new Point2d(ptd.X, ptd.Y);
            if (FrameContAna.ZoomControl.MouseZoomOperation)
            {
                return CursorPositionInfo(oClickPoint);
            }
            if (FrameContAna.HandControl.HandOperation)
            {
                if (FrameContAna.HandControl.HandMode == E_HandMode.Grip)
                {
                    // Grip scrolling: new center = view origin + half size + (mouse-down point −
                    // current point). Example: view X=100, width 50, down at 120, pointer now at
                    // 110 gives 120−110+100+25 = 135. The center moves from 125 to 135, so the
                    // content follows the pointer.
                    double dCenterX = (this.moMouseDownPoint.X - ptd.X + DrawManager.CurrentViewArea.X) + (((double) DrawManager.CurrentViewArea.Width) / 2.0);
                    double dCenterY = (this.moMouseDownPoint.Y - ptd.Y + DrawManager.CurrentViewArea.Y) + (((double) DrawManager.CurrentViewArea.Height) / 2.0);
                    ptd2 = new PointD(dCenterX, dCenterY);
                    DrawManager.ScrollXTo(ptd2.X);
                    DrawManager.ScrollYTo(ptd2.Y);
                    this.RefreshLayer(E_LayerDrawFlag.AllLayer);
                }
                // Any hand mode other than Grip only reports the position.
                return CursorPositionInfo(oClickPoint);
            }
            if (FrameContAna.DrawingCenterControl.DrawingCenterOperation)
            {
                return CursorPositionInfo(oClickPoint);
            }
            if (!this.DisplayLayout)
            {
                // Outside layout mode the pointer goes to the point-input handler with no cursor
                // band.
                this.CalcPointInput.MouseMove(this, oClickPoint, null);
                return CursorPositionInfo(oClickPoint);
            }
            // Keeps a copy of the mouse arguments from the last layout-mode move.
            this.moReserveMouseEventArgs = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            // With nothing selected, or while the Shift flag is set, only a hover search runs. Its
            // result, possibly null, becomes the orange preview drawn by DrawActiveDimensionLine.
            if ((this.moLayoutTargetList.Count == 0) || this.mtShiftKey)
            {
                this.moBeforeSelectLayoutTarget = this.FrameContAna.ContAnaManager.LayoutSearch(this, oClickPoint, FrameContAna.DisplayMode);
            }
            else
            {
                // Drag: the hover preview is dropped. The pointer's offset from the last selected
                // target's original point is added to every target's original point. Example: last
                // original (10,5), pointer (13,7) gives offset (3,2), so a target with original
                // (0,0) moves to (3,2).
                this.moBeforeSelectLayoutTarget = null;
                Point2d point2 = new Point2d();
                point2.X = oClickPoint.X - this.moLayoutTargetList[this.moLayoutTargetList.Count - 1].OrginalPoint.X;
                point2.Z = oClickPoint.Z - this.moLayoutTargetList[this.moLayoutTargetList.Count - 1].OrginalPoint.Z;
                List<ILayoutTarget>.Enumerator enumerator = this.moLayoutTargetList.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ILayoutTarget current = enumerator.Current;
                    current.Move(new Point2d(current.OrginalPoint.X + point2.X, current.OrginalPoint.Z + point2.Z));
                }
            }
            // Only the selection layer is redrawn during layout moves.
            this.RefreshLayer(E_LayerDrawFlag.SelectionLayer);
            return CursorPositionInfo(oClickPoint);
        }

        /// <summary>
        /// Releasing in Grip mode only returns the hand tool to Hand mode, whatever HandOperation
        /// says. A drawing-center operation swallows the release. Otherwise the data point goes to
        /// point input with a zero band.
        /// </summary>
        public void MouseUp(object sender, MouseEventArgs e)
        {

            if (FrameContAna.HandControl.HandMode == E_HandMode.Grip)
            {
                FrameContAna.HandControl.HandMode = E_HandMode.Hand;
                return;
            }

            if (FrameContAna.DrawingCenterControl.DrawingCenterOperation)
            {
                return;
            }

			PointD pd = DrawManager.GPtoDP(new PointD((double) e.X, (double) e.Y));
			this.CalcPointInput.MouseUp(this, pd, new CursorInputBand(0.0, 0.0));
        }

        /// <summary>
        /// Stores the requested cursor at eLevel, then shows the cursor of the level chosen by the
        /// active operation, using the same precedence as MouseMove. The requested cursor is
        /// visible only when eLevel is the chosen level. Zoom and hand first re-apply their tool's
        /// own cursor type.
        /// </summary>
        public void ChangeCursor(MouseCursorControl.E_OperationLevel eLevel, E_CursorType eCursor)
        {
            CustomCursorFrameControl control = this.FrameContAna.FrameControl() as CustomCursorFrameControl;
            this.moCursorControl.ApplyCursor(eLevel, eCursor);
            if (FrameContAna.ZoomControl.MouseZoomOperation)
            {
                this.moCursorControl.ApplyCursor(MouseCursorControl.E_OperationLevel.Zoom, FrameContAna.ZoomControl.CursorType);
                control.SetCursor(this.moCursorControl.GetCursorType(MouseCursorControl.E_OperationLevel.Zoom));
            }
            else
            {
                if (FrameContAna.HandControl.HandOperation)
                {
                    this.moCursorControl.ApplyCursor(MouseCursorControl.E_OperationLevel.Hand, FrameContAna.HandControl.CursorType);
                    control.SetCursor(this.moCursorControl.GetCursorType(MouseCursorControl.E_OperationLevel.Hand));
                }
                else
                {
                    if (FrameContAna.DrawingCenterControl.DrawingCenterOperation)
                    {
                        control.SetCursor(this.moCursorControl.GetCursorType(MouseCursorControl.E_OperationLevel.DrawingCenter));
                    }
                    else
                    {
                        if (this.DisplayLayout)
                        {
                            control.SetCursor(this.moCursorControl.GetCursorType(MouseCursorControl.E_OperationLevel.LayoutChange));
                        }
                        else
                        {
                            control.SetCursor(this.moCursorControl.GetCursorType(MouseCursorControl.E_OperationLevel.Input));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Derives the level and cursor from current state. Input uses the point-input handler's
        /// pointer type, or the default cursor when there is no handler.
        /// </summary>
        public void ChangeMouseCursor()
        {
            if (FrameContAna.ZoomControl.MouseZoomOperation)
            {
                this.ChangeCursor(MouseCursorControl.E_OperationLevel.Zoom, FrameContAna.ZoomControl.CursorType);
            }
            else
            {
                if (FrameContAna.HandControl.HandOperation)
                {
                    this.ChangeCursor(MouseCursorControl.E_OperationLevel.Hand, FrameContAna.HandControl.CursorType);
                }
                else
                {
                    if (FrameContAna.DrawingCenterControl.DrawingCenterOperation)
                    {
                        this.ChangeCursor(MouseCursorControl.E_OperationLevel.DrawingCenter, E_CursorType.CrossHairCursor);
                    }
                    else
                    {
                        if (this.CalcPointInput != null)
                        {
                            this.ChangeCursor(MouseCursorControl.E_OperationLevel.Input, this.CalcPointInput.MousePointerType);
                        }
                        else
                        {
                            this.ChangeCursor(MouseCursorControl.E_OperationLevel.Input, E_CursorType.DefaultCursor);
                        }
                    }
                }
            }
        }

        private PointD DPtoGP(IRPoint2d oDataPoint)
        {
            return DrawManager.DPtoGP(oDataPoint);
        }

        /// <summary>
        /// When the base point equals the start within 0.0001, returns a copy shifted 0.0001 in X
        /// so the two points differ; otherwise returns the base point unchanged.
        /// </summary>
        private IRPoint2d CheckAdjustBasePoint(IRPoint2d oStart, IRPoint2d oBasePoint)
        {
            double epsilon = 0.0001;
            if (oBasePoint.EpsilonEquals(oStart, epsilon))
            {
                return new Point2d(oBasePoint.X + epsilon, oBasePoint.Z);
            }
            return oBasePoint;
        }

        private TextBounds GetViewOrderedTextBounds(IRPoint2d oBasePoint, E_BasePointLocation eTextBase, string sText, Font oFont)
        {
            return this.GetViewOrderedTextBounds(oBasePoint, eTextBase, 0.0, sText, oFont);
        }

        /// <summary>
        /// Normalizes the profiled corners so Left has the smaller X and Top the smaller Y. Only
        /// LeftBottom/RightBottom and LeftTop/LeftBottom are compared, and corners are swapped in
        /// pairs so each edge stays consistent.
        /// </summary>
        private TextBounds GetViewOrderedTextBounds(IRPoint2d oBasePoint, E_BasePointLocation eTextBase, double dAngle, string sText, Font oFont)
        {
            TextBounds textProfile = this.DrawManager.DrawElementProfiler.TextProfile(oBasePoint, eTextBase, dAngle, sText, oFont);
            if (textProfile.LeftBottom.X > textProfile.RightBottom.X)
            {
                PointD oSwapX = textProfile.LeftBottom;
                textProfile.LeftBottom = textProfile.RightBottom;
                textProfile.RightBottom = oSwapX;
                oSwapX = textProfile.LeftTop;
                textProfile.LeftTop = textProfile.RightTop;
                textProfile.RightTop = oSwapX;
            }
            if (textProfile.LeftTop.Y > textProfile.LeftBottom.Y)
            {
                PointD oSwapY = textProfile.LeftBottom;
                textProfile.LeftBottom = textProfile.LeftTop;
                textProfile.LeftTop = oSwapY;
                oSwapY = textProfile.RightTop;
                textProfile.RightTop = textProfile.RightBottom;
                textProfile.RightBottom = oSwapY;
            }
            return textProfile;
        }

        [XmlIgnore]
        public List<ILayoutTarget> LayoutTargetList
        {
            get
            {
                return this.moLayoutTargetList;
            }
        }

        /// <summary>
        /// On a hit the target is hidden and appended to the selection, and the hover preview is
        /// cleared. Returns false and changes nothing on a miss.
        /// </summary>
        public bool LayoutSearchSelect(IRPoint2d oClickPoint)
        {
            ILayoutTarget target = this.FrameContAna.ContAnaManager.LayoutSearch(this, oClickPoint, this.FrameContAna.DisplayMode);
            if (target == null)
            {
                return false;
            }
            target.Visible = false;
            this.moLayoutTargetList.Add(target);
            this.moBeforeSelectLayoutTarget = null;
            return true;
        }

        /// <summary>
        /// Unselects the first selected target under the point and makes it visible again.
        /// Returning right after Remove keeps the foreach from continuing over the modified list.
        /// </summary>
        public bool LayoutSearchSelectClear(IRPoint2d oClickPoint)
        {
            foreach (ILayoutTarget target in this.moLayoutTargetList)
            {
                if (target.Search(this, oClickPoint))
                {
                    this.moBeforeSelectLayoutTarget = null;
                    target.Visible = true;
                    this.moLayoutTargetList.Remove(target);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Every selected target is drawn red. With two or more, the last is redrawn green on top.
        /// The hover preview is drawn orange last.
        /// </summary>
        protected void DrawActiveDimensionLine()
        {
            foreach (ILayoutTarget target in this.moLayoutTargetList)
            {
                target.Draw(this, this.FrameContAna, Color.Red);
            }
            if (this.moLayoutTargetList.Count > 1)
            {
                this.moLayoutTargetList[this.moLayoutTargetList.Count - 1].Draw(this, this.FrameContAna, Color.Green);
            }
            if (this.moBeforeSelectLayoutTarget != null)
            {
                this.moBeforeSelectLayoutTarget.Draw(this, this.FrameContAna, Color.Orange);
            }
        }

        /// <summary>
        /// Returns each target to its origin, makes it visible, empties the selection and clears
        /// the hover preview. Result and selection layers are redrawn only when something was
        /// cleared. The menu is notified in every case.
        /// </summary>
        public void ClearDimesionLineOperation()
        {
            if (this.moLayoutTargetList.Count > 0)
            {
                foreach (ILayoutTarget target in this.moLayoutTargetList)
                {
                    target.MoveOrigin();
                    target.Visible = true;
                }
                this.moLayoutTargetList.Clear();
                this.RefreshLayer(E_LayerDrawFlag.ResultLayer | E_LayerDrawFlag.SelectionLayer);
            }
            if (this.moBeforeSelectLayoutTarget != null)
            {
                this.moBeforeSelectLayoutTarget = null;
                this.RefreshLayer(E_LayerDrawFlag.ResultLayer | E_LayerDrawFlag.SelectionLayer);
            }
            ContAnaMenuTool.OnChangeDisplayLayoutSetting();
        }

        /// <summary>
        /// Acts only with no zoom, hand or drawing-center operation, layout mode on and at least
        /// one target selected. The selection is copied so the command holds its own list. The
        /// command's UserData must be a MenuItemDimensionLineDelete. The undo command built from it
        /// is added to the active document; a null command adds nothing.
        /// </summary>
        public void LayoutDelete(C1Command sender)
        {
            if (!this.FrameContAna.ZoomControl.MouseZoomOperation)
            {
                if (!this.FrameContAna.HandControl.HandOperation)
                {
                    if (!this.FrameContAna.DrawingCenterControl.DrawingCenterOperation)
                    {
                        if (this.DisplayLayout)
                        {
                            if (this.moLayoutTargetList.Count != 0)
                            {
                                List<ILayoutTarget> oDeleteLayoutTarget = new List<ILayoutTarget>();
                                foreach (ILayoutTarget target in this.moLayoutTargetList)
                                {
                                    oDeleteLayoutTarget.Add(target);
                                }
                                object userData = sender.UserData;
                                MenuItemDimensionLineDelete delete = userData as MenuItemDimensionLineDelete;
                                if (delete == null)
                                {
                                    return;
                                }
                                this.FrameContAna.CancelCheck(delete);
                                moTimsLog.Info(delete.InfoLogId);
                                IUndoCommand command = delete.GetCommand(this.FrameContAna, oDeleteLayoutTarget);
                                if (command == null)
                                {
                                    return;
                                }
                                DocumentManager.ActiveDocument.AddUndoCommand(command);
                            }
                        }
                    }
                }
            }
        }

        [XmlElement(ElementName="AutoZoomFlag")]
        public bool AutoZoomFlag
        {
            get
            {
                return this.moCheckAutoZoomFlag.Data;
            }
            set
            {
                this.moCheckAutoZoomFlag.Data = value;
            }
        }

        /// <summary>
        /// Reads false whenever proportional mode is unsupported. The setter then stores false, so
        /// an earlier true is not revived.
        /// </summary>
        [XmlElement(ElementName="IsProportional")]
        public bool IsProportional
        {
            get
            {
                return (this.mtIsProportional && this.IsProportionalModeSupported);
            }
            set
            {
                if (this.IsProportionalModeSupported)
                {
                    this.mtIsProportional = value;
                }
                else
                {
                    this.mtIsProportional = false;
                }
            }
        }

        /// <summary>
        /// Fits the data bounds, or the frame size when they are empty, then scales each zoom to
        /// 95% of the fit for a margin and passes it through AutoZoomValue. A zero-width or
        /// zero-height extent reuses the other axis's zoom for both. Collation line-draw mode
        /// finally resets Y zoom to 1, overriding the earlier calls.
        /// </summary>
        public void AutoZoom()
        {
            RectangleD c = this.FrameContAna.ContAnaManager.FormDataManager.DataBounds(this.FrameContAna.DisplayMode, this.FrameContAna.CollationMode);
            if (c.IsEmpty)
            {
                c = new RectangleD(0.0, 0.0, (double) this.FrameContAna.Width, (double) this.FrameContAna.Height);
            }
            DrawManager.ZoomInDataRect(c, this.IsProportionalModeSupported);
            double dXZoom = ZoomControl.ZoomToolBar.AutoZoomValue(DrawManager.XDataZoom * 0.95);
            double dYZoom = ZoomControl.ZoomToolBar.AutoZoomValue(DrawManager.YDataZoom * 0.95);
            DrawManager.ZoomData(dXZoom, dYZoom);
            if (c.Width == 0.0)
            {
                DrawManager.ZoomData(dYZoom, dYZoom);
            }
            if (c.Height == 0.0)
            {
                DrawManager.ZoomData(dXZoom, dXZoom);
            }
            if ((this.FrameContAna.DisplayMode == E_ContAnaCoordinateMode.Collation) && (this.FrameContAna.CollationMode == E_CollationMode.LineDraw))
            {
                DrawManager.ZoomData(dXZoom, 1.0);
            }
        }

        /// <summary>
        /// Uses the same empty-bounds fallback as AutoZoom before computing the data area.
        /// </summary>
        public void PrepareToDraw()
        {
            RectangleD c = this.FrameContAna.ContAnaManager.FormDataManager.DataBounds(this.FrameContAna.DisplayMode, this.FrameContAna.CollationMode);
            if (c.IsEmpty)
            {
                c = new RectangleD(0.0, 0.0, (double) this.FrameContAna.Width, (double) this.FrameContAna.Height);
            }
            this.PrepareToDraw(c);
        }

        /// <summary>
        /// Pads the bounds by 20 times their size on each side, 41 times in total. Example: X=10,
        /// width 5 gives X=−90, width 205, spanning −90 to 115 with the data centered. Zero-size
        /// bounds give a zero-size area.
        /// </summary>
        internal void PrepareToDraw(RectangleD oDataBounds)
        {
            RectangleD oDataArea = new RectangleD();
            oDataArea.X = oDataBounds.X - (oDataBounds.Width * 20.0);
            oDataArea.Y = oDataBounds.Y - (oDataBounds.Height * 20.0);
            oDataArea.Width = oDataBounds.Width * 41.0;
            oDataArea.Height = oDataBounds.Height * 41.0;
            DrawManager.DataArea = oDataArea;
        }

        public virtual void DiffAutoZoom()
        {
        }

        /// <summary>
        /// Zoom reports the Y zoom. All values pass through GetWithOutDpiValue.
        /// </summary>
        public ZoomControl.ZoomSettings ZoomSettings
        {
            get
            {
                ZoomControl.ZoomSettings settings = new ZoomControl.ZoomSettings
                {
                    IsProportional = this.IsProportional,
                    VZoom = this.GetWithOutDpiValue(DrawManager.YDataZoom),
                    HZoom = this.GetWithOutDpiValue(DrawManager.XDataZoom),
                    Zoom = this.GetWithOutDpiValue(DrawManager.YDataZoom)
                };
                return settings;
            }
        }

        /// <summary>
        /// When a draw manager exists, the getter first refreshes the cache from its live view
        /// area, so saved state matches the screen. IsDrawManager is checked first, so reading
        /// never creates a draw manager.
        /// </summary>
        [XmlElement(ElementName="ViewRectagle")]
        public RectangleD ViewRectagle
        {
            get
            {
                if (this.IsDrawManager && !this.moCurrentViewData.Equals(DrawManager.CurrentViewArea))
                {
                    this.moCurrentViewData = DrawManager.CurrentViewArea;
                }
                return this.moCurrentViewData;
            }
            set
            {
                this.moCurrentViewData = value;
            }
        }

        /// <summary>
        /// Zooms to the stored rectangle non-proportionally, then applies DispZoom. Does nothing
        /// until a draw manager exists.
        /// </summary>
        internal void SetViewRectangle()
        {
            if (this.IsDrawManager)
            {
                DrawManager.ZoomInDataRect(this.moCurrentViewData, false);
                this.SetDrawManagerZoomData();
            }
        }

        [XmlElement(ElementName="DispZoom")]
        public PointD DispZoom
        {
            get
            {
                return this.moDispZoom;
            }
            set
            {
                this.moDispZoom = value;
            }
        }

        internal void SetDrawManagerZoomData()
        {
            if (this.IsDrawManager)
            {
                DrawManager.ZoomData(this.DispZoom.X, this.DispZoom.Y);
            }
        }

        public DataOverviewDrawManager OverviewDrawManager
        {
            get
            {
                return this.moOverviewDrawManager;
            }
        }

        protected bool IsOverViewEnabled
        {
            get
            {
                return this.mtIsOverViewEnabled;
            }
        }

        protected virtual void UpdateOverViewData()
        {
        }

        /// <summary>
        /// Clears the overview info layer. When form data exists, draws the current view as a red
        /// dashed rectangle with a big red dot at its center. Example: view X=0, Y=0, 40 by 20 puts
        /// the dot at (20,10).
        /// </summary>
        protected virtual void UpdateCurrentViewArea()
        {
            if (this.IsOverViewEnabled)
            {
                this.OverviewDrawManager.InfoLayer.Clear();
                if (this.FrameContAna.ContAnaManager.FormDataManager.IsFormDataAvailable(this.FrameContAna.DisplayMode))
                {
                    this.OverviewDrawManager.InfoLayer.DrawRectangle(DrawManager.CurrentViewArea, Color.Red, 1f, DashStyle.Dash);
                    this.OverviewDrawManager.InfoLayer.DrawDot(new Point2d(DrawManager.CurrentViewArea.X + (((double) DrawManager.CurrentViewArea.Width) / 2.0), DrawManager.CurrentViewArea.Y + (((double) DrawManager.CurrentViewArea.Height) / 2.0)), Color.Red, E_DotType.Big);
                }
            }
        }

        public void CurrentViewAreaChanged()
        {
            this.UpdateCurrentViewArea();
        }

        /// <summary>
        /// ScrollXTo and ScrollYTo receive a center coordinate here, as in grip scrolling, so the
        /// clicked overview point becomes the main view's center.
        /// </summary>
        public void OverviewMouseClick(object sender, MouseEventArgs e)
        {
            if (this.FrameContAna.ContAnaManager.FormDataManager.IsFormDataAvailable(this.FrameContAna.DisplayMode))
            {
                PointD ptd = this.OverviewDrawManager.DataPointByClickPoint(e.X, e.Y);
                DrawManager.ScrollXTo(ptd.X);
                DrawManager.ScrollYTo(ptd.Y);
                this.RefreshLayer(E_LayerDrawFlag.AllLayer);
            }
        }

        [XmlElement(ElementName="AllAreaDisplay")]
        public bool AllAreaDisplay
        {
            get
            {
                return this.mtAllAreaDisplay;
            }
            set
            {
                this.mtAllAreaDisplay = value;
            }
        }

        /// <summary>
        /// Same refresh-on-read caching as ViewRectagle, so a stored size can be reapplied through
        /// SetDrawManagerSize.
        /// </summary>
        [XmlElement(ElementName="DrawManagerSize")]
        public Size DrawManagerSize
        {
            get
            {
                if (this.IsDrawManager && !this.moDrawManagerSize.Equals(DrawManager.Size))
                {
                    this.moDrawManagerSize = DrawManager.Size;
                }
                return this.moDrawManagerSize;
            }
            set
            {
                this.moDrawManagerSize = value;
            }
        }

        /// <summary>
        /// Applies the stored size with the DPI and AllAreaDisplay flag; does nothing without a
        /// draw manager.
        /// </summary>
        internal void SetDrawManagerSize()
        {
            if (this.IsDrawManager)
            {
                DrawManager.SetSize(this.moDrawManagerSize, this.mfDpi, this.AllAreaDisplay);
            }
        }

        [XmlElement(ElementName="DrawManagerDataArea")]
        public RectangleD DrawManagerDataArea
        {
            get
            {
                if (this.IsDrawManager && !this.moDrawManagerDataArea.Equals(DrawManager.DataArea))
                {
                    this.moDrawManagerDataArea = DrawManager.DataArea;
                }
                return this.moDrawManagerDataArea;
            }
            set
            {
                this.moDrawManagerDataArea = value;
            }
        }

        /// <summary>
        /// Marks the grid, result and info layers for redraw; ChangeFrameLineWidth marks every
        /// layer.
        /// </summary>
        public void ChangeSysCond()
        {
            this.UpdateLayerFlag(E_LayerDrawFlag.GridLayer | E_LayerDrawFlag.ResultLayer | E_LayerDrawFlag.InfoLayer);
        }

        public void ChangeFrameLineWidth()
        {
            this.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);
        }

        /// <summary>
        /// Order: frame handlers, then this controller's handlers, then the menu flag, then
        /// overview sizing and population.
        /// </summary>
        public void DblClickActivate()
        {
            this.FrameContAna.DblClickEventRegist();
            this.DblClickEventRegist();
            ContAnaMenuTool.SetFormExist = true;
            this.Activate();
        }

        private void Activate()
        {
            this.OverviewDrawManager.Size = ((CtlFrameContAna) this.FrameContAna.FrameControl()).OverViewFormSize;
            this.mtIsOverViewEnabled = true;
            this.UpdateOverViewData();
            this.UpdateCurrentViewArea();
        }

        /// <summary>
        /// Removing first keeps repeated activation from subscribing twice. Removal matches because
        /// delegates for the same method and target compare equal.
        /// </summary>
        private void DblClickEventRegist()
        {
            this.DblClickEventDelete();
            this.FrameContAna.ContAnaManager.DblClickUpdateLayerDrawEvent += new EventHandler<LayerDrawEventArgs>(this.OnUpdateLayerDraw);
            this.FrameContAna.ContAnaManager.FormDataManager.FormDataAreaChanged += new EventHandler(this.OnFormDataAreaChanged);
            this.FrameContAna.ContAnaManager.FormDataManager.FormDataAreaChanged += new EventHandler(this.OnDataBoundsChanged);
            DrawManager.CurrentViewAreaChanged += new EventHandler(this.OnCurrentViewAreaChanged);
        }

        /// <summary>
        /// Leaves all modes first (turning layout off also clears the selection). It then swaps in
        /// an empty process and finally unsubscribes this controller's and the frame's handlers.
        /// </summary>
        public void DblClickDiactivate()
        {
            this.Deactivate();
            this.FrameContAna.ContAnaManager.MakeActiveProcess(this.FrameContAna.DisplayMode, new ContAnaProcessEmpty());
            this.DblClickEventDelete();
            this.FrameContAna.DblClickEventDelete();
        }

        private void Deactivate()
        {
            ContAnaMenuTool.SetFormExist = false;
            this.mtIsOverViewEnabled = false;
            this.DisplayLayout = false;
            this.FrameContAna.ClearZoomInOut();
            this.FrameContAna.ClearHand();
            this.FrameContAna.ClearDrawingCenter();
        }

        private void DblClickEventDelete()
        {
            this.FrameContAna.ContAnaManager.DblClickUpdateLayerDrawEvent -= new EventHandler<LayerDrawEventArgs>(this.OnUpdateLayerDraw);
            this.FrameContAna.ContAnaManager.FormDataManager.FormDataAreaChanged -= new EventHandler(this.OnFormDataAreaChanged);
            this.FrameContAna.ContAnaManager.FormDataManager.FormDataAreaChanged -= new EventHandler(this.OnDataBoundsChanged);
            DrawManager.CurrentViewAreaChanged -= new EventHandler(this.OnCurrentViewAreaChanged);
        }

        [XmlIgnore]
        public bool DisplayLayout
        {
            get
            {
                return this.mtDisplayLayout;
            }
            // Stores the layout cursor for its level. Turning layout off clears the selection and
            // the Shift flag, and the menu is notified either way.
            set
            {
                this.mtDisplayLayout = value;
                this.ChangeCursor(MouseCursorControl.E_OperationLevel.LayoutChange, E_CursorType.CrossHairCursor);
                if (!this.mtDisplayLayout)
                {
                    this.ClearDimesionLineOperation();
                    this.mtShiftKey = false;
                }
                ContAnaMenuTool.OnChangeDisplayLayoutSetting();
            }
        }

        [XmlIgnore]
        public bool LayoutArrangementEnebled
        {
            // Arrangement needs layout mode with at least two selected targets.
            get
            {
                bool flag = false;
                if (this.DisplayLayout && (this.LayoutTargetList.Count >= 2))
                {
                    flag = true;
                }
                return flag;
            }
        }

        [XmlIgnore]
        public FrameContAna FrameContAna
        {
            get
            {
                return this.moFrameContAna;
            }
            set
            {
                this.moFrameContAna = value;
            }
        }

        /// <summary>
        /// The first access creates the draw manager and flags every layer for update, so any
        /// member reading DrawManager can trigger creation; IsDrawManager checks without creating.
        /// </summary>
        [XmlIgnore]
        public ContAnaDrawManager DrawManager
        {
            get
            {
                if (!this.IsDrawManager)
                {
                    this.CreateDrawManager();
                    this.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);
                }
                return this.moDrawManager;
            }
        }

        public bool IsDrawManager
        {
            get
            {
                return (this.moDrawManager != null);
            }
        }

        /// <summary>
        /// Exposes this controller through its result-drawing interface.
        /// </summary>
        public IResultDrawControl ResultDrawControl
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Exposes this controller through its element-selection interface.
        /// </summary>
        public IElementSelectionControl ElementSelectionControl
        {
            get
            {
                return this;
            }
        }
    }
}
