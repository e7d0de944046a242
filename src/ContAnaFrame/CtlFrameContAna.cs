/*
 * Hosts one analysis frame on a document as a double-buffered control with its own scroll bars,
 * and forwards mouse, keyboard and scroll input to the frame's active controller after mapping
 * screen points into image coordinates. Painting stores the image origin that later click mapping
 * depends on, then resyncs the scroll bars from the draw manager. Becoming visible wires the
 * manager's process events and shows the data overview; becoming hidden unwires them and hides the
 * floating forms. Those forms come from the manual or the regular controller singleton, chosen by
 * the frame's Manual flag on every access. It also draws the angle cursor as a ray from the angle
 * base point to the edge of the view area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Attributes;
using Brasanor.Selrazo.Calc2d.Calc.Point;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Exception;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.FormDataOverview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI;
using Brasanor.Selrazo.Tims.Document.Events;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Document.Panel;
using Brasanor.Selrazo.Tims.Dtp;
using Brasanor.Selrazo.Tims.Dtp.CustomCursors;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.StatusBar;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    /// <summary>
    /// Inherits custom cursor handling from CustomCursorFrameControl and supplies the angle cursor
    /// through IAngleCursor.
    /// </summary>
    public sealed class CtlFrameContAna : CustomCursorFrameControl, IMLangComponent, IAngleCursor
    {
        #region
        /// <summary>
        /// Set to true by LayoutMenuDisplay and back to false by LayoutModeRightClickMenu_Closed.
        /// While it is true and the controller is in layout display mode, left mouse down and mouse
        /// move are dropped.
        /// </summary>
        [NonSerialized]
        private bool mtIsDisplayLayoutMenu;

        #endregion

        #region

        /// <summary>
        /// Owner given to the floating forms by ChangeOwnerForm; it stays null until SetOwnerForm
        /// is called.
        /// </summary>
        private Form moOwnerForm;
        /// <summary>
        /// Last visibility that OnVisibleChanged handled, so repeated notifications with the same
        /// value do nothing.
        /// </summary>
        private bool tVisible;
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private System.ComponentModel.IContainer components;
        private VScrollBar vScrollBar1;
        private HScrollBar hScrollBar1;

        #endregion

        #region 
        /// <summary>
        /// The three styles make the control paint everything itself in WM_PAINT into a back
        /// buffer, so the image drawn in the Paint handler does not flicker.
        /// </summary>
        public CtlFrameContAna(Frame oTarget)
            : base(oTarget)
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);

        }
        #endregion


        #region

        /// <summary>
        /// The frame passed to the constructor, cast back to its concrete type; it throws if the
        /// target is not a FrameContAna.
        /// </summary>
        public FrameContAna FrameContAna
        {
            get{return (FrameContAna)this.Target;}
        }

        /// <summary>
        /// Like FrmConditionview and FrmAISelectProcess below, this is resolved anew on each access
        /// from either the manual or the regular controller singleton. A change of the Manual flag
        /// therefore switches which form instance is used.
        /// </summary>
        private FrmDataOverview FrmDataOverview
        {
            get
            {
                if (FrameContAna.Manual)
                {
                    return FrameContAnaManualController.GetInstance.FrmDataOverview;
                }
                else
                {
                    return FrameContAnaController.GetInstance.FrmDataOverview;
                }
            }
        }

        public Size OverViewFormSize
        {
            get
            {
                return this.FrmDataOverview.OverviewSize;
            }
        }

        public FrmConditionview FrmConditionview
        {
            get
            {
                if (FrameContAna.Manual)
                {
                    return FrameContAnaManualController.GetInstance.FrmConditionview;
                }
                else
                {
                    return FrameContAnaController.GetInstance.FrmConditionview;
                }
            }
        }

        private FrmAISelectProcess FrmAISelectProcess
        {
            get
            {
                if (FrameContAna.Manual)
                {
                    return FrameContAnaManualController.GetInstance.FrmAISelectProcess;
                }
                else
                {
                    return FrameContAnaController.GetInstance.FrmAISelectProcess;
                }
            }
        }


        #endregion

        #region

        public void LoadResource()
        {

        }

        /// <summary>
        /// Hides all three floating forms without touching their contents or owners.
        /// </summary>
        public void InitVisible()
        {
            this.FrmDataOverview.Visible = false;
            this.FrmConditionview.Visible = false;
            this.FrmAISelectProcess.Visible = false;
        }

        public void SetOwnerForm(Form oForm)
        {
            this.moOwnerForm = oForm;
        }

        /// <summary>
        /// Applies the owner stored by SetOwnerForm to all three floating forms. If SetOwnerForm
        /// was never called, the owner becomes null.
        /// </summary>
        public void ChangeOwnerForm()
        {
            this.FrmDataOverview.Owner = this.moOwnerForm;
            this.FrmConditionview.Owner = this.moOwnerForm;
            this.FrmAISelectProcess.Owner = this.moOwnerForm;
        }

        /// <summary>
        /// Uses the first open FrmDtp in Application.OpenForms as the owner of the floating forms.
        /// If no such form is open, the existing owners are kept.
        /// </summary>
        private void DtpOwnerForm()
        {
            FormCollection oFormCollection = Application.OpenForms;
            foreach (Form oForm in oFormCollection)
            {
                if (oForm is FrmDtp)
                {
                    this.FrmDataOverview.Owner = oForm;
                    this.FrmConditionview.Owner = oForm;
                    this.FrmAISelectProcess.Owner = oForm;
                    break;
                }
            }
        }
        #endregion

        #region 

        /// <summary>
        /// The base resize runs only while the document has a control. The later growth by each
        /// bar's thickness plus one pixel runs on every call and reserves room beside the target
        /// area for the scroll bars.
        /// </summary>
        protected override void OnTargetSizeLocationChanged(object sender, FrameEventArgs e)
        {
            if (this.FrameContAna.Document.DocumentControl != null)
            {
                base.OnTargetSizeLocationChanged(sender, e);
            }

            this.Width += this.vScrollBar1.Width + 1;
            this.Height += this.hScrollBar1.Height + 1;
        }

        #endregion

        #region
        /// <summary>
        /// Left presses are mapped through CreateMouseEventArgs into image coordinates. Right
        /// presses are passed on with the raw control coordinates.
        /// </summary>
        private void CtlFrameContAna_MouseDown(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                if (this.FrameContAna.ActiveController.DisplayLayout)
                {
                    if (this.mtIsDisplayLayoutMenu)
                    {
                        return;
                    }
                }

                this.FrameContAna.ActiveController.MouseDown(sender, CreateMouseEventArgs(e));
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.FrameContAna.ActiveController.MouseRightDown((Control)sender, e);
            }
        }

        /// <summary>
        /// A move is dropped while the layout menu is open, so the controller does not react under
        /// the menu.
        /// </summary>
        private void CtlFrameContAna_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.FrameContAna.ActiveController.DisplayLayout)
            {
                if (this.mtIsDisplayLayoutMenu)
                {
                    return;
                }
            }

            // The controller returns the cursor position for the move, and the status bar
            // coordinate is updated from it.
            CursorPositionEventArgs oCursorPosition = this.FrameContAna.ActiveController.MouseMove(CreateMouseEventArgs(e));
            this.ChangeCoordinate(oCursorPosition);

            this.FrameContAna.ActiveController.DisplayStatusBarComment();

            // Moving over the control takes keyboard focus, so the key handlers below start
            // receiving Shift. The controller's Shift state is reset to released, because key
            // changes made while unfocused were not seen here.
            if (!Focused)
            {
                this.SetFocus();
                Select();
                this.FrameContAna.ActiveController.ShiftKey(false);
            }
        }

        private void CtlFrameContAna_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.FrameContAna.ActiveController.MouseUp(sender, CreateMouseEventArgs(e));
            }
        }

        /// <summary>
        /// Keeps button, click count and wheel delta, and swaps the location for the point from
        /// GetConsideringClickPoint.
        /// </summary>
        private MouseEventArgs CreateMouseEventArgs(MouseEventArgs e)
        {
            Point oPoint = this.GetConsideringClickPoint(e.X, e.Y);
            MouseEventArgs oNewMouseEventArgs = new MouseEventArgs(e.Button, e.Clicks, oPoint.X, oPoint.Y, e.Delta);
            return oNewMouseEventArgs;
        }

        /// <summary>
        /// Top-left corner of the rectangle the image was last drawn into. It is set on every paint
        /// and subtracted from raw mouse points, so mapping is only right once a paint has run.
        /// </summary>
        private Point moClickOffset = new Point();

        /// <summary>
        /// The controller decides both the target rectangle and the image. The scroll bars are
        /// resynced after every paint, and the overview is repainted with its children.
        /// </summary>
        private void CtlFrameContAna_Paint(object sender, PaintEventArgs e)
        {
            Rectangle oRect = this.FrameContAna.ActiveController.ImageDrawRect(e.Graphics);
            e.Graphics.DrawImage(this.FrameContAna.ActiveController.Image(e.Graphics), oRect);
            this.moClickOffset.X = oRect.X;
            this.moClickOffset.Y = oRect.Y;
            this.InitScrollBar();

            this.FrmDataOverview.Invalidate(true);
        }


        /// <summary>
        /// Runs on the manager's CreateProcessEvent and once directly when the control becomes
        /// visible. Any open condition edit is cancelled and both panels are hidden before choosing
        /// a panel.
        /// </summary>
        private void OnCreateProcess(object sender, ContAnaProcessEventArgs e)
        {
            this.FrmConditionview.EventCancel();
            this.FrmConditionview.Visible = false;
            this.FrmAISelectProcess.Visible = false;

            // A process that is not AI shows its own condition panel. An AI process that has not
            // run shows the AI selection panel initialised with that process. An AI process that
            // has run shows the condition panel of its TargetProcess, and the selection panel is
            // also shown.
            if (!e.ContAnaProcess.IsAI)
            {
                this.ShowFrmConditionview(e.ContAnaProcess);
            }
            else
            {
                AbstractCalcAIProcess oCalcAIProcess = e.ContAnaProcess as AbstractCalcAIProcess;

                if (!e.ContAnaProcess.IsExecute)
                {
                    this.FrmAISelectProcess.InitProcess(oCalcAIProcess);
                }
                else
                {
                    this.ShowFrmConditionview(oCalcAIProcess.TargetProcess);
                }

                // Either way, the AI process keeps a reference to the selection panel it is shown
                // in.
                oCalcAIProcess.SelectPanel = this.FrmAISelectProcess;
                this.FrmAISelectProcess.Visible = true;

            }
        }

        private void OnShowFrmConditionview(object sender, ContAnaProcessEventArgs e)
        {
            this.ShowFrmConditionview(e.ContAnaProcess);
        }

        /// <summary>
        /// Leaves the condition view hidden when the process supplies no panel. When it does, the
        /// panel, the frame and the controller's point input are bound first. It is then shown if
        /// VisiblePanelDetail is false, or according to DetailOnOff if it is true.
        /// </summary>
        private void ShowFrmConditionview(IContAnaProcessExecute oProcess)
        {
            this.FrmConditionview.Visible = false;
            CtlConditionview oConditionPanel = oProcess.ConditionPanel();

            if (oConditionPanel != null)
            {
                this.FrmConditionview.FrameContAna = FrameContAna;
                this.FrmConditionview.SetConditionviewPanel(oConditionPanel);
                this.FrmConditionview.SetCalcPointInputProcess(this.FrameContAna.ActiveController.CalcPointInput);

                if (oProcess.VisiblePanelDetail)
                {
                    this.FrmConditionview.Visible = oProcess.DetailOnOff;
                }
                else
                {
                    this.FrmConditionview.Visible = true;
                }
            }
        }

        /// <summary>
        /// Falls back to the base bounds when the controller chain is not ready and throws
        /// NullReferenceException.
        /// </summary>
        protected override Rectangle CursorBounds()
        {
            try
            {
                return this.FrameContAna.ActiveController.ActiveZoomBounds;
            }
            catch (NullReferenceException)
            {
                return base.CursorBounds();
            }
        }

        /// <summary>
        /// Each bar gets the draw manager's range, and then its position clamped into that range.
        /// WinForms throws ArgumentOutOfRangeException when Value is set outside Minimum to
        /// Maximum, so the clamping comes after the range is set. For example, with range 0 to 50
        /// and position 70, Value becomes 50.
        /// </summary>
        private void InitScrollBar()
        {
            ContAnaDrawManager oDrawManager = this.FrameContAna.ActiveController.DrawManager;

            int iMinimum = oDrawManager.VScrollMinValue;
            int iMaximum = oDrawManager.VScrollMaxValue;
            this.vScrollBar1.Minimum = iMinimum;
            this.vScrollBar1.Maximum = iMaximum;
            int iValue = oDrawManager.VScrollPosition;
            if (iValue > iMaximum && iValue < iMinimum)
            {
                this.vScrollBar1.Value = iMinimum;
            }

            if (iValue > iMaximum)
            {
                this.vScrollBar1.Value = iMaximum;
            }
            else if (iValue < iMinimum)
            {
                this.vScrollBar1.Value = iMinimum;
            }
            else
            {
                this.vScrollBar1.Value =
                    iValue;
            }

            // The horizontal bar is synced the same way from the H* values.
            iMinimum = oDrawManager.HScrollMinValue;
            iMaximum = oDrawManager.HScrollMaxValue;
            this.hScrollBar1.Minimum = iMinimum;
            this.hScrollBar1.Maximum = iMaximum;
            iValue = oDrawManager.HScrollPosition;
            if (iValue > iMaximum && iValue < iMinimum)
            {
                this.hScrollBar1.Value = iMinimum;
            }

            if (iValue > iMaximum)
            {
                this.hScrollBar1.Value = iMaximum;
            }
            else if (iValue < iMinimum)
            {
                this.hScrollBar1.Value = iMinimum;
            }
            else
            {
                this.hScrollBar1.Value =
                    iValue;
            }
        }

        /// <summary>
        /// Translates scroll bar events into a percentage scroll of the view. Arrow steps are 3 and
        /// page steps 10, positive for decrement and negative for increment.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            ContAnaDrawManager oDrawManager = this.FrameContAna.ActiveController.DrawManager;
            int iOrientation = 1;
            // The sign is flipped unless the Y axis is marked inverted. For example, a
            // SmallIncrement on a non-inverted axis gives -3 × -1, so ScrollY(3).
            if (!oDrawManager.DataYAxisSettings.IsIverted)
            {
                iOrientation = -1;
            }

            double dScrollPersent;

            switch (e.Type)
            {
                case ScrollEventType.SmallDecrement:
                    dScrollPersent = 3;
                    break;
                case ScrollEventType.SmallIncrement:
                    dScrollPersent = -3;
                    break;
                case ScrollEventType.LargeDecrement:
                    dScrollPersent = 10;
                    break;
                case ScrollEventType.LargeIncrement:
                    dScrollPersent = -10;
                    break;
                // A thumb drag or other move uses the change in bar value as a share of the
                // current view height times 100. It is negative when the value grew, which matches
                // the sign of the increment steps.
                default:
                    dScrollPersent = Math.Abs(e.OldValue - e.NewValue) / oDrawManager.CurrentViewArea.Height * 100;
                    if (e.OldValue < e.NewValue)
                    {
                        dScrollPersent = dScrollPersent * -1;
                    }

                    break;
            }

            // The draw manager moves the view; the bar itself is resynced on the next paint
            // through InitScrollBar.
            oDrawManager.ScrollY(dScrollPersent * iOrientation);
            this.ScrollUpdateImage();
        }

        /// <summary>
        /// Same mapping as the vertical handler, using the X axis setting, the view width and
        /// ScrollX.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            ContAnaDrawManager oDrawManager = this.FrameContAna.ActiveController.DrawManager;
            int iOrientation = 1;
            if (!oDrawManager.DataXAxisSetting.IsIverted)
            {
                iOrientation = -1;
            }

            double dScrollPersent = 0;
            switch (e.Type)
            {
                case ScrollEventType.SmallDecrement:
                    dScrollPersent = 3;
                    break;
                case ScrollEventType.SmallIncrement:
                    dScrollPersent = -3;
                    break;
                case ScrollEventType.LargeDecrement:
                    dScrollPersent = 10;
                    break;
                case ScrollEventType.LargeIncrement:
                    dScrollPersent = -10;
                    break;
                default:
                    dScrollPersent = Math.Abs(e.OldValue - e.NewValue) / oDrawManager.CurrentViewArea.Width * 100;
                    if (e.OldValue < e.NewValue)
                    {
                        dScrollPersent = dScrollPersent * -1;
                    }

                    break;
            }

            oDrawManager.ScrollX(dScrollPersent * iOrientation);
            this.ScrollUpdateImage();
        }

        /// <summary>
        /// Marks every layer for redraw before invalidating, so the next paint rebuilds the image
        /// at the new scroll position.
        /// </summary>
        private void ScrollUpdateImage()
        {
            this.FrameContAna.ActiveController.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);
            this.Invalidate();
        }

        #endregion

        #region

        /// <summary>
        /// Returns early when the visibility did not really change, so the subscribe and
        /// unsubscribe work below runs once per transition.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (this.tVisible == this.Visible)
            {
                return;
            }
            else
            {
                this.tVisible = this.Visible;
                base.OnVisibleChanged(e);


                this.FrameContAna.FrameContAnaToolBar.CheckFrameActive();

                if (this.Visible)
                {

                    this.LoadResource();

                    // The floating forms are owned by the stored owner form when manual mode is
                    // available, otherwise by the first open FrmDtp.
                    if (this.FrameContAna.ContAnaManager.IsAvailableManual)
                    {
                        this.ChangeOwnerForm();
                    }
                    else
                    {
                        this.DtpOwnerForm();
                    }

                    if (this.FrameContAna != null)
                    {
                        moTimsLog.Debug("Analyze ON FrameIndex[" + this.FrameContAna.FrameIndex() + "](" + this.FrameContAna.ContAnaManager.DisplayNameForTree + ")");

                        this.FrameContAna.ActiveController.DblClickActivate();
                        // Each handler is removed before it is added, so a second show does not
                        // subscribe it twice.
                        this.FrameContAna.ContAnaManager.CreateProcessEvent -= OnCreateProcess;
                        this.FrameContAna.ContAnaManager.CreateProcessEvent += OnCreateProcess;

                        this.FrameContAna.ContAnaManager.ShowFrmConditionviewEvent -= OnShowFrmConditionview;
                        this.FrameContAna.ContAnaManager.ShowFrmConditionviewEvent += OnShowFrmConditionview;

                        this.FrameContAna.ContAnaManager.ChangeCalcPointCountEvent += ChangeCalcPointCount;

                        // Runs the process handler for the manager's current active process, so
                        // the matching panel appears at once without waiting for an event.
                        this.OnCreateProcess(null, new ContAnaProcessEventArgs(this.FrameContAna.ContAnaManager.ActiveProcess));
                        this.FrameContAna.InitDaraArea();
                       
                        this.FrmDataOverview.InitSetting(FrameContAna);



                        this.FrmDataOverview.Visible = true;

                    }
                }
                else if( this.FrameContAna != null )
                {
                    // Hiding runs the show steps in reverse: right-click menu state, repeat mode,
                    // operation state, double-click handling and event subscriptions are torn
                    // down, then the floating forms are hidden.
                    FrameContAnaController.GetInstance.CtlRightClickMenuManager.DeleteFrameContAna();

                    ContAnaSystemCond.GetInstance.OperationCond.Repeat = false;

                    this.FrameContAna.OperationStateChangeNormal();
                    this.FrameContAna.ActiveController.DblClickDiactivate();
                    this.FrameContAna.DblClickEventControlDelete();
                    this.FrameContAna.ContAnaManager.CreateProcessEvent -= OnCreateProcess;
                    this.FrameContAna.ContAnaManager.ShowFrmConditionviewEvent -= OnShowFrmConditionview;

                    this.FrameContAna.ContAnaManager.ChangeCalcPointCountEvent -= ChangeCalcPointCount;

                    if (this.FrmDataOverview != null)
                    {
                        this.FrmDataOverview.Visible = false;
                    }

                    if (this.FrmConditionview != null)
                    {
                        // Any edit in progress in the condition view is cancelled before it is
                        // hidden.
                        this.FrmConditionview.EventCancel();
                        this.FrmConditionview.Visible = false;
                    }

                    //Frame非表示の為 Labelが反映されないので
                    //データの変更有無をチェックするフラグを立てる
                    DocumentManager.ActiveDocument.OnChangeFormData(E_EventType.Cond);

                    // The active draw manager is removed last, after the forms that read from it
                    // are hidden.
                    this.FrameContAna.DeleteActiveDrawManager();



                    moTimsLog.Debug("Analyze OFF FrameIndex[" + this.FrameContAna.FrameIndex() + "](" + this.FrameContAna.ContAnaManager.DisplayNameForTree + ")");
                }
            }
        }

        /// <summary>
        /// Sets the flag first, so mouse input is ignored while the layout menu is open.
        /// </summary>
        public void LayoutMenuDisplay(Control sender, MouseEventArgs e)
        {
            this.mtIsDisplayLayoutMenu = true;
            FrameContAnaController.GetInstance.CtlRightClickMenuManager.MakeLayoutMenu(sender, e);
        }

        public void NormalMenuDisplay(Control sender, MouseEventArgs e)
        {
            FrameContAnaController.GetInstance.CtlRightClickMenuManager.MakeNormalMenu(sender, e);
        }

        public void UpdateChangeComment(string sComment)
        {
            this.ChangeComment(sComment);
        }

        /// <summary>
        /// Reuses the size path with null arguments, so a zoom change resizes the control and
        /// re-adds the scroll bar margin.
        /// </summary>
        internal void OnZoomChanged()
        {
            this.OnTargetSizeLocationChanged(null, null);
        }

        private void ChangeCalcPointCount(object sender, CalcPointCountEventArgs e)
        {
            this.ChangeCalcPointCount(e);
        }

        /// <summary>
        /// Clears the layout-menu flag and reads the real Shift state from ModifierKeys, since key
        /// changes made while the menu was open did not reach this control.
        /// </summary>
        public void LayoutModeRightClickMenu_Closed()
        {
            this.mtIsDisplayLayoutMenu = false;
            Keys oModifierKeys = ModifierKeys;
            this.FrameContAna.ActiveController.ShiftKey((oModifierKeys & Keys.Shift) == Keys.Shift);
        }

        #endregion

        /// <summary>
        /// EventAdd and EventDelete forward to the data overview when the current controller
        /// provides one.
        /// </summary>
        public void EventAdd()
        {
            if (this.FrmDataOverview != null)
            {
                this.FrmDataOverview.EventAdd();
            }
        }

        public void EventDelete()
        {
            if (this.FrmDataOverview != null)
            {
                this.FrmDataOverview.EventDelete();
            }
        }

        /// <summary>
        /// On leaving, the status bar gets the controller's stored cursor position instead of a new
        /// mouse point.
        /// </summary>
        private void CtlFrameContAna_MouseLeave(object sender, EventArgs e)
        {
            CursorPositionEventArgs oCursorPosition = this.FrameContAna.ActiveController.CursorPositionInfo();
            this.ChangeCoordinate(oCursorPosition);
        }

        /// <summary>
        /// Passing null clears both the coordinate and the point count in the status bar.
        /// </summary>
        public void ClearStatusBarInfo()
        {
            this.ChangeCoordinate(null);
            this.ChangeCalcPointCount(null);
        }

        /// <summary>
        /// Deltas are shown relative to the cursor origin when that point is active, otherwise
        /// relative to the coordinate.
        /// </summary>
        public void ChangeStatusBarDeltaDisplay()
        {
            CursorPositionEventArgs oCursorPosition = this.FrameContAna.ActiveController.CursorPositionInfo();
            if (this.FrameContAna.ContAnaManager.CursorOriginPointManager.CursorOriginPointData.Active)
            {
                oCursorPosition.DeltaDisplay = E_DeltaDisplay.Cursor;
            }
            else
            {
                oCursorPosition.DeltaDisplay = E_DeltaDisplay.Coord;
            }

            this.ChangeCoordinate(oCursorPosition);
        }

        /// <summary>
        /// Keeps the overview's origin marker in step with whether the cursor origin point is
        /// active.
        /// </summary>
        internal void ChangeCoordPointDeltaDisplay()
        {
            if (this.FrameContAna.ContAnaManager.CursorOriginPointManager.CursorOriginPointData.Active)
            {
                this.FrmDataOverview.SetCursorOriginSelectPoint();
            }
            else
            {
                this.FrmDataOverview.ClearCursorOriginSelectPoint();
            }
        }

        /// <summary>
        /// Shift state goes to the controller first; the right-click menu manager then handles the
        /// key for this frame.
        /// </summary>
        private void CtlFrameContAna_KeyDown(object sender, KeyEventArgs e)
        {
            this.FrameContAna.ActiveController.ShiftKey(e.Shift);
            FrameContAnaController.GetInstance.CtlRightClickMenuManager.CtlFrameContAna_KeyDown(this.FrameContAna, e);
        }

        private void CtlFrameContAna_KeyUp(object sender, KeyEventArgs e)
        {
            this.FrameContAna.ActiveController.ShiftKey(e.Shift);
        }


        /// <summary>
        /// Adds the crossing of the two lines to the list. When the calculation throws
        /// TimsCalcException, nothing is added, so the list may end up with fewer than four points.
        /// </summary>
        private void FrameCursorCrossPoint(List<Point2d> oResultList, IRLine2d oCursorLine, IRLine2d oFrameLine)
        {
            try
            {
                oResultList.Add(Brasanor.Selrazo.Calc2d.Calc.Point.CrossPoint.CrossPoint_LineLine.Calc(oCursorLine, oFrameLine));
            }
            catch (TimsCalcException)
            {

            }
        }

        /// <summary>
        /// True when the crossing coincides with the cursor, or lies ahead of it along the cursor
        /// vector (scalar product zero or more). Crossings behind the cursor are rejected.
        /// </summary>
        private bool CursorCrossPointDirection(IRVector2d oCursorVector, IRPoint2d oCursorPoint2d, IRPoint2d oCrossPoint)
        {
            if (JudgeConstant.IsLengthZero(oCursorPoint2d.Distance(oCrossPoint)))
            {
                return true;
            }

            IRVector2d oVector = new Vector2d(oCursorPoint2d, oCrossPoint);
            if (JudgeConstant.IsGreaterEqualZero(oCursorVector.ScalarProduct(oVector)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Draws the angle cursor as a ray from the angle base point through the mouse point,
        /// ending where it first meets an edge of the view area ahead of the cursor.
        /// </summary>
        public void AngleCursorDraw(Graphics oGraph, Pen oPen, Point oCursorPoint)
        {
            // The screen point is divided by the zoom to get unzoomed image coordinates, then
            // converted into data coordinates.
            PointD oCursorPointD = new PointD(oCursorPoint);
            oCursorPointD.X /= this.FrameContAna.ActiveController.DocumentZoom;
            oCursorPointD.Y /= this.FrameContAna.ActiveController.DocumentZoom;
            IRPoint2d oCursorPoint2d = this.FrameContAna.ActiveController.DrawManager.GPtoDP(oCursorPointD).ConvertToIRPoint2d;
            IRPoint2d oBasePoint2d = this.FrameContAna.ContAnaManager.AngleBasePointManager.AngleBasePoint;

            IRVector2d oVector;
            // When base and cursor coincide, the direction falls back to the +X unit vector, so
            // the line stays defined.
            if (JudgeConstant.IsLengthZero(oBasePoint2d.Distance(oCursorPoint2d)))
            {
                oVector = new Vector2d(1, 0);
            }
            else
            {
                oVector = new Vector2d(oBasePoint2d, oCursorPoint2d);
            }

            IRLine2d oCursorLine = new Line2d(oBasePoint2d, oVector);

            List<Point2d> oCrossPointList = new List<Point2d>();
            RectangleD oArea = this.FrameContAna.ActiveController.DrawManager.CurrentViewArea;
            // The view area is bounded by horizontal lines through the bottom and top and vertical
            // lines through the left and right.
            IRLine2d oLeftLine = new Line2d(new Point2d(oArea.Left, oArea.Bottom), new Vector2d(1, 0));
            this.FrameCursorCrossPoint(oCrossPointList, oCursorLine, oLeftLine);
            IRLine2d oTopLine = new Line2d(new Point2d(oArea.Left, oArea.Top), new Vector2d(1, 0));
            this.FrameCursorCrossPoint(oCrossPointList, oCursorLine, oTopLine);
            IRLine2d oBottomLine = new Line2d(new Point2d(oArea.Left, oArea.Bottom), new Vector2d(0, 1));
            this.FrameCursorCrossPoint(oCrossPointList, oCursorLine, oBottomLine);
            IRLine2d oRightLine = new Line2d(new Point2d(oArea.Right, oArea.Bottom), new Vector2d(0, 1));
            this.FrameCursorCrossPoint(oCrossPointList, oCursorLine, oRightLine);

            // Keeps the nearest crossing that passes CursorCrossPointDirection. Because the
            // comparison is less-or-equal, a later crossing at the same distance replaces an
            // earlier one.
            double dMinDistance = double.MaxValue;
            IRPoint2d oMinCrossPoint = null;
            foreach (IRPoint2d oCrossPoint in oCrossPointList)
            {
                if (this.CursorCrossPointDirection(oVector, oCursorPoint2d, oCrossPoint))
                {
                    double dDistance = oCursorPoint2d.Distance(oCrossPoint);
                    if (JudgeConstant.IsLessEqual(dDistance, dMinDistance))
                    {
                        dMinDistance = dDistance;
                        oMinCrossPoint = oCrossPoint;
                    }
                }
            }

            // Both end points are converted back to image coordinates and multiplied by the zoom,
            // reversing the mapping at the start.
            PointD oBasePointD = this.FrameContAna.ActiveController.DrawManager.DPtoGP(oBasePoint2d);
            oBasePointD.X *= this.FrameContAna.ActiveController.DocumentZoom;
            oBasePointD.Y *= this.FrameContAna.ActiveController.DocumentZoom;

            PointD oMinCrossPtD = this.FrameContAna.ActiveController.DrawManager.DPtoGP(oMinCrossPoint);
            oMinCrossPtD.X *= this.FrameContAna.ActiveController.DocumentZoom;
            oMinCrossPtD.Y *= this.FrameContAna.ActiveController.DocumentZoom;
            // Clipping to the active zoom bounds keeps the line inside the drawn image area.
            oGraph.Clip = new Region(this.FrameContAna.ActiveController.ActiveZoomBounds);
            oGraph.DrawLine(oPen, oBasePointD.ConvertToPoint, oMinCrossPtD.ConvertToPoint);
        }

        /// <summary>
        /// Removes the offset of the last paint, then divides by the zoom and truncates. For
        /// example, with offset (10, 20), zoom 2 and click (110, 220), the result is (50, 100).
        /// </summary>
        internal Point GetConsideringClickPoint(int iX, int iY)
        {
            int iPointX = (int)((iX - this.moClickOffset.X) / this.FrameContAna.ActiveController.DocumentZoom);
            int iPointY = (int)((iY - this.moClickOffset.Y) / this.FrameContAna.ActiveController.DocumentZoom);

            Point oPoint = new Point(iPointX, iPointY);
            return oPoint;
        }

        /// <summary>
        /// Only the AI selection panel's icons are resized.
        /// </summary>
        public void ChangeIconSize(int iIconSize)
        {
            this.FrmAISelectProcess.ChangeIconSize(iIconSize);
        }

        /// <summary>
        /// Disposes the component container when disposing; the floating forms belong to the
        /// controllers, not to this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two scroll bars along the right and bottom edges with LargeChange 1 and wires
        /// the mouse, key, paint and scroll handlers. The ranges set here are replaced by
        /// InitScrollBar on each paint.
        /// </summary>
        private void InitializeComponent()
        {
            this.vScrollBar1 = new VScrollBar();
            this.hScrollBar1 = new HScrollBar();
            this.SuspendLayout();
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.vScrollBar1.LargeChange = 1;
            this.vScrollBar1.Location = new Point(669, 0);
            this.vScrollBar1.Minimum = -100;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new Size(18, 374);
            this.vScrollBar1.TabIndex = 1;
            this.vScrollBar1.Scroll += new ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.hScrollBar1.LargeChange = 1;
            this.hScrollBar1.Location = new Point(0, 358);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new Size(669, 16);
            this.hScrollBar1.TabIndex = 2;
            this.hScrollBar1.Scroll += new ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // CtlFrameContAna
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.vScrollBar1);
            this.Name = "CtlFrameContAna";
            this.Size = new Size(687, 374);
            this.MouseLeave += new EventHandler(this.CtlFrameContAna_MouseLeave);
            this.Paint += new PaintEventHandler(this.CtlFrameContAna_Paint);
            this.MouseMove += new MouseEventHandler(this.CtlFrameContAna_MouseMove);
            this.KeyUp += new KeyEventHandler(this.CtlFrameContAna_KeyUp);
            this.MouseDown += new MouseEventHandler(this.CtlFrameContAna_MouseDown);
            this.MouseUp += new MouseEventHandler(this.CtlFrameContAna_MouseUp);
            this.KeyDown += new KeyEventHandler(this.CtlFrameContAna_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
