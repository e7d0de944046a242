/*
 * Hosts the interactive editor view for nominal profile data. It wires a drawing panel, an
 * overview panel, a segment grid, a coordinate readout, point-stepping buttons and three toolbars
 * to a NomDataEditor, which owns the data, and to a NomDataDrawManager, which renders it. Each
 * edit command from the operation toolbar runs through the editor first, then pushes the changed
 * RowData into the draw manager, refreshes the overview and toolbar states, for several commands
 * also rebuilds the data area and auto zoom, and finally invalidates the panel. Zoom travels both
 * ways: toolbar changes are applied to the draw manager, and the zoom the manager ends up with is
 * written back into the shared ZoomSettings and the toolbar. A click on the drawing selects an
 * input point within a pixel error band, and that selects the segment holding it. The three
 * toolbars are static and shared by every instance, so EventCancel must detach one instance's
 * handlers before another instance subscribes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.Interpolation;

using Brasanor.Selrazo.Tims.DisposeTool;
using Brasanor.Selrazo.Tims.Drawing;
using static Brasanor.Selrazo.Tims.Drawing.CustomCursors;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.Calculator;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.Drawing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.EditDisplayCond;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.ToolBar;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.MoveControl;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.InterpolationData;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl.GridViewElements.Common;

namespace Brasanor.Selrazo.Tims.ContAna.NomDataEdit.DrawControl
{
    /// <summary>
    /// 公称値データ描画コントロールクラス
    /// </summary>
    public sealed class NomDataDrawControl : DisposableType, IDrawController
    {
        /// <summary>
        /// 編集操作を定義する列挙型クラスです。
        /// </summary>
        public enum E_OperationType
        {
            /// <summary>
            /// None
            /// </summary>
            None,

            /// <summary>
            /// CreateSegment
            /// </summary>
            CreateSegment,

            /// <summary>
            /// DeleteSegment
            /// </summary>
            DeleteSegment,

            /// <summary>
            /// CalcNormalVector
            /// </summary>
            CalcNormalVector,

            /// <summary>
            /// InvertNormalVector
            /// </summary>
            InvertNormalVector,

            /// <summary>
            /// CalcPitch
            /// </summary>
            CalcPitch,

            /// <summary>
            /// XMirror
            /// </summary>
            XMirror,

            /// <summary>
            /// ZMirror
            /// </summary>
            ZMirror,

            /// <summary>
            /// ScaleData
            /// </summary>
            ScaleData
        }

        /// <summary>
        /// カーソルの設定方向を定義する列挙型クラス
        /// </summary>
        private enum E_SlightMove
        {
            /// <summary>
            /// 単純前移動
            /// </summary>
            SlightMoveFoward,

            /// <summary>
            /// 単純後退
            /// </summary>
            SlightMoveBack
        }

        #region 描画関連

        #region メンバー変数

        /// <summary>
        /// 描画領域
        /// </summary>
        private CtlDrawPanel moDrawPanel = null;

        /// <summary>
        /// グリッドビュー
        /// </summary>
        private DataGridView moGrid = null;

        /// <summary>
        /// 描画管理クラス
        /// </summary>
        [Using]
        private NomDataDrawManager moDrawManager = null;

        /// <summary>
        /// オーバービュー管理クラス
        /// </summary>
        [Using]
        private OverViewDrawManager moOverViewDrawManager = null;

        /// <summary>
        /// ズームツールバー
        /// </summary>
        private static ZoomToolBar moZoomToolBar = new ZoomToolBar();

        /// <summary>
        /// 表示条件設定ツールバー
        /// </summary>
        private static NomDataEditToolBar moDisplayToolBar = new NomDataEditToolBar();

        /// <summary>
        /// 編集操作ツールバー
        /// </summary>
        private static NomEditOperationToolBar moOperationToolBar = new NomEditOperationToolBar();

        /// <summary>
        /// ツールバーパネル
        /// </summary>
        private Panel moToolBarPanel = null;

        /// <summary>
        /// 座標表示コントロール
        /// </summary>
        private CtlCoordinateDisplay moCoordDisplayPanel = null;

        /// <summary>
        /// オーバービュー表示パネル
        /// </summary>
        private Panel moOverViewPanel = null;

        /// <summary>
        /// 入力点制御パネル
        /// </summary>
        private InputPointControlPanel moInputPointControlPanel = null;

        /// <summary>
        /// コントローラのズーム条件
        /// </summary>
        private ZoomSettings moZoomSettings = new ZoomSettings();

        /// <summary>
        /// ツールバーのズーム条件
        /// </summary>
        private E_ZoomTrackMode meZoomTrackMode = E_ZoomTrackMode.None;

        /// <summary>
        /// 表示条件
        /// </summary>
        private NomEditDisplayCond moDisplayCond = new NomEditDisplayCond();

        /// <summary>
        /// セグメントエディタ
        /// </summary>
        private SegmentDataEditor moSegmentEditor = new SegmentDataEditor();

        /// <summary>
        /// 入力点制御
        /// </summary>
        private PointInputControl moPointInputControl = new PointInputControl();

        /// <summary>
        /// エラー帯高さ
        /// </summary>
        private static int ErrorBandHeight = 31;

        /// <summary>
        /// エラー帯幅
        /// </summary>
        private static int ErrorBandWidth = 10;

        /// <summary>
        /// Nominalデータエディタ
        /// </summary>
        [Using]
        private NomDataEditor moNomDataEditor = new NomDataEditor();

        /// <summary>
        /// データ間引き計算条件
        /// </summary>
        private InterpolationDataCond moInterpolationDataCond = new InterpolationDataCond();

        /// <summary>
        /// データ拡大率
        /// </summary>
        private double moDataScaleValue = 1.0;
        #endregion

        /// <summary>
        /// ツールバーの取得
        /// </summary>
        /// <returns></returns>
        private Panel GetToolBars()
        {
            // Builds a 500 by 50 panel docked to the top and moves the inner C1 toolbars out of
            // the three static wrapper controls into it; the wrappers themselves are never added
            // to the panel. Layout: the display toolbar at the origin, the zoom toolbar to its
            // right at x = display width, and the operation toolbar below at y = display height.
            Panel oPanel = new Panel();
            oPanel.Height = 50;
            oPanel.Width = 500;
            oPanel.Dock = DockStyle.Top;

            // The wrapper's C1 toolbar is detached from the wrapper and re-hosted in the new
            // panel; its resources are loaded only once it sits in its final place.
            C1.Win.C1Command.C1ToolBar oToolBar = moDisplayToolBar.C1ToolBar;
            moDisplayToolBar.Controls.Remove(oToolBar);
            oPanel.Controls.Add(oToolBar);
            oToolBar.Location = new Point(0, 0);
            oToolBar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            moDisplayToolBar.LoadResource();

            C1.Win.C1Command.C1ToolBar oToolBar2 = moZoomToolBar.C1ToolBar;
            moZoomToolBar.Controls.Remove(oToolBar2);
            oPanel.Controls.Add(oToolBar2);
            // Placed directly after the display toolbar on the same row, e.g. a 300-pixel-wide
            // display toolbar puts the zoom toolbar at x = 300.
            oToolBar2.Location = new Point(oToolBar.Size.Width, 0);
            oToolBar2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            moZoomToolBar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            // The track zoom buttons are shown because ZoomTrackOperations in this class acts on
            // the zoom-in and zoom-out track modes.
            moZoomToolBar.ShowTrackZoomButtons = true;
            moZoomToolBar.LoadResource();

            C1.Win.C1Command.C1ToolBar oToolBar3 = moOperationToolBar.ToolBar;
            moOperationToolBar.Controls.Remove(oToolBar3);
            oPanel.Controls.Add(oToolBar3);
            // Second row: y equals the display toolbar height, so the operation toolbar sits
            // directly beneath it; Movable is turned off so it stays there.
            oToolBar3.Location = new Point(0, oToolBar.Height);
            oToolBar3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            oToolBar3.Movable = false;
            moOperationToolBar.LoadResource();

            return oPanel;
        }

        /// <summary>
        /// 公称値データ描画コントロールの初期化
        /// </summary>
        /// <param name="oToolBarPanel"></param>
        /// <param name="oPanel"></param>
        /// <param name="oGrid"></param>
        /// <param name="oCoordDisplay"></param>
        /// <param name="oPointInputPanel"></param>
        /// <param name="oOverViewPanel"></param>
        /// <param name="oData"></param>
        public NomDataDrawControl(Panel oToolBarPanel, CtlDrawPanel oPanel, DataGridView oGrid, CtlCoordinateDisplay oCoordDisplay, InputPointControlPanel oPointInputPanel, Panel oOverViewPanel, NominalData oData)
        {
            //データの設定
            moNomDataEditor.SetData(oData);

            //パネル取得
            moDrawPanel = oPanel;
            // The panels and grid are stored before InitSegmentEditor binds the segment editor to
            // moGrid, and before any handler can run, since every handler reaches them through
            // these fields.
            moCoordDisplayPanel = oCoordDisplay;
            moOverViewPanel = oOverViewPanel;
            moInputPointControlPanel = oPointInputPanel;
            moGrid = oGrid;

            //セグメント編集
            InitSegmentEditor();

            //描画エリアイベント作成
            moDrawPanel.DrawController = this;
            // The draw manager receives the same moDisplayCond instance that the display toolbar
            // is given below. DisplayToolBar_ValueChanged copies into this instance rather than
            // replacing it, so the manager keeps seeing the current conditions.
            moDrawManager = new NomDataDrawManager(oPanel.DrawAreaSize, moDisplayCond);
            moDrawManager.UpdateDrawData(moNomDataEditor.RowData);
            // Proportional drawing is on from the start, matching the IsProportional flag set on
            // the zoom settings further down.
            moDrawManager.IsProportional = true;

            // The initial I-beam cursor matches the vertical cursor direction set on the next
            // line; ChangeCursorDirection and ZoomToolBar_TrackZoomModeChanged keep the two in
            // step later.
            moDrawPanel.SetCursor(E_CursorType.VerticalIBeam);
            moPointInputControl.CursorDirection = PointInputControl.E_CursorDirection.Vertical;

            //描画領域イベントの登録
            moDrawPanel.SizeChanged += new EventHandler(OnDrawPanelSizechanged);
            // Every subscription made here has a matching removal in EventCancel; a handler left
            // attached would keep this instance reachable through the panel that raises the event.
            moDrawPanel.DrawAreaMouseDown += new MouseEventHandler(DrawPanel_DrawAreaMouseDown);
            moDrawPanel.DrawAreaMouseMove += new MouseEventHandler(DrawPanel_DrawAreaMouseMove);
            moDrawPanel.DrawAreaMouseUp += new MouseEventHandler(DrawPanel_DrawAreaMouseUp);

            //スクロールイベント
            moDrawPanel.HScroll += new ScrollEventHandler(DrawPanel_HScroll);
            moDrawPanel.VScroll += new ScrollEventHandler(DrawPanel_VScroll);

            //GridViewインデックス変化
            ((DataGridViewMLang)(object)moGrid).CurrentCellAddressCore += new EventHandler(OnClearZoomInOut);

            //移動ボタン、画像
            moInputPointControlPanel.MoveBackward += new EventHandler(MoveBackward);
            // MoveBackward and MoveForward do not map directly to an index direction; SlightMove
            // may swap them depending on which way the data runs.
            moInputPointControlPanel.MoveForward += new EventHandler(MoveForward);
            moInputPointControlPanel.ChangeCursorDirection += new EventHandler(ChangeCursorDirection);

            //入力操作
            moPointInputControl.InputPointChanged += new EventHandler(PointInputControl_InputPointChanged);

            //ツールバー関連
            moOperationToolBar.ValueChanged += new EventHandler(OperationToolBar_ValueChanged);
            // Initial enable states, both judged by the editor: creation depends on the current
            // input point index, deletion on the selected segment.
            moOperationToolBar.UpdateCreateState(moNomDataEditor.CanCreateSegment(moPointInputControl.CurrentIndex));
            moOperationToolBar.UpdateDeleteState(moNomDataEditor.CanDeleteSegment(moSegmentEditor.SelectedSegment));

            moDisplayToolBar.Value = moDisplayCond;
            moDisplayToolBar.ValueChanged += new EventHandler(DisplayToolBar_ValueChanged);

            //自動ズーム実施
            moDrawManager.AutoZoom();
            // After the first auto zoom, the settings are loaded from the zoom the manager
            // actually chose. Zoom takes the Y zoom here, whereas the auto-zoom handler and
            // ZoomTrackOperations take the X zoom.
            moZoomSettings.Zoom = moDrawManager.DataViewControl.YZoom;
            moZoomSettings.HZoom = moDrawManager.DataViewControl.XZoom;
            moZoomSettings.VZoom = moDrawManager.DataViewControl.YZoom;
            moZoomSettings.IsProportional = true;
            // The same settings object is handed to the toolbar as both its mode settings and its
            // value, then applied.
            moZoomToolBar.ModeZoomSettings = moZoomSettings;
            moZoomToolBar.Value = moZoomSettings;
            moZoomToolBar.ApplyChanges();

            //オーバービューの初期化
            moOverViewDrawManager = new OverViewDrawManager(moOverViewPanel.ClientSize, moDrawManager.DataViewControl.XAxisSettings, moDrawManager.DataViewControl.YAxisSettings);
            // The overview is created only after the draw manager exists, because it takes the
            // manager's axis settings. It must also exist before any call to
            // UpdateOverViewPosition, which every zoom and scroll path makes.
            UpdateOverviewFull();

            //オーバービューのイベント登録
            moOverViewPanel.Paint += new PaintEventHandler(OverViewPanel_Paint);
            // The overview repaints its image on Paint and, on MouseUp, moves the main view to the
            // clicked point.
            moOverViewPanel.MouseUp += new MouseEventHandler(OverViewPanel_MouseUp);

            //ズームコントロールイベント
            moZoomToolBar.ValueChanged += new EventHandler(ZoomToolBar_ValueChanged);
            moZoomToolBar.TrackZoomModeChanged += new EventHandler(ZoomToolBar_TrackZoomModeChanged);
            moZoomToolBar.AutoZoomRequired += new EventHandler(ZoomToolBar_AutoZoomRequired);

            //ツールバーパネルにツールバー追加
            oToolBarPanel.Controls.Add(GetToolBars());
            // The panel built by GetToolBars holds the three C1 toolbars; invalidating it with its
            // children repaints them in their new layout.
            oToolBarPanel.Invalidate(true);

            // moToolBarPanel has to be assigned before the auto zoom handler called at the end of
            // the constructor, because that handler reaches UpdateToolBar, which invalidates this
            // panel. After this, the constructor sets the data area from the data bounds and runs
            // the full auto zoom handler, so the zoom toolbar, overview and panel all reflect the
            // prepared area.
            moToolBarPanel = oToolBarPanel;
            moToolBarPanel.Invalidate(true);
            moZoomToolBar.C1ToolBar.Invalidate(true);

            //描画用のデータ領域を作成
            this.PrepareToDraw();

            //自動ズーム
            ZoomToolBar_AutoZoomRequired(null, EventArgs.Empty);
        }

        /// <summary>
        /// 編集操作バーの状態が変化した
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OperationToolBar_ValueChanged(object sender, EventArgs e)
        {
            //クリックエリアのクリア
            this.ClearZoomInOut();

            //操作スイッチ
            switch (moOperationToolBar.Value)
            {
                // Each case runs one editor command; None and any other value do nothing beyond
                // the track zoom clearing above.
                case E_OperationType.CreateSegment:
                    ExecuteSegmentCreation();
                    break;
                case E_OperationType.DeleteSegment:
                    ExecuteSegmentDelete();
                    break;
                case E_OperationType.XMirror:
                    ExecuteDataXMirroring();
                    break;
                case E_OperationType.ZMirror:
                    ExecuteDataZMirroring();
                    break;
                case E_OperationType.ScaleData:
                    ExecuteDataScale();
                    break;
                case E_OperationType.InvertNormalVector:
                    ExecuteNormalVectorInvertion();
                    break;
                case E_OperationType.CalcNormalVector:
                    ExecuteNormalVectorCalc();
                    break;
                case E_OperationType.CalcPitch:
                    ExecuteDataThinOutCalc();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// データ間引き計算条件
        /// </summary>
        public InterpolationDataCond InterpolationDataCond
        {
            // The same instance is handed to the dialog, filled back from it on OK and saved as
            // the default after a run; assigning a new instance changes what the next dialog
            // starts from.
            get
            {
                return this.moInterpolationDataCond;
            }
            set
            {
                this.moInterpolationDataCond = value;
            }
        }

        /// <summary>
        /// データ間引きを計算する
        /// </summary>
        private void ExecuteDataThinOutCalc()
        {
            // The dialog is disposed when the using block ends, whether the user confirms or
            // cancels.
            using (FrmInterpolationDataCond oForm = new FrmInterpolationDataCond())
            {
                //計算条件の設定
                oForm.InitData(this.InterpolationDataCond);

                // Stays false unless a branch completes without throwing, so a failed or
                // unrecognised calculation leaves the view and the input point untouched.
                bool bInterpolateDataSucceeded = false;

                //計算条件の取得、計算の実行
                if (oForm.ShowDialog() == DialogResult.OK)
                {
                    //計算条件の取得
                    oForm.GetData(this.InterpolationDataCond);

                    // SaveDefault sits inside the try after the switch, so the conditions are
                    // stored only when no TimsErrorException was raised; a type that matches no
                    // case still reaches it.
                    try
                    {
                        switch (this.InterpolationDataCond.Type)
                        {
                            case InterpolationDataCond.E_InterpolationDataType.ThinOut:
                                // Thinning is checked before it runs. If the editor rejects the
                                // setting, error E0121004 is thrown and caught below, which shows
                                // the message and skips both saving and redrawing.
                                if (moNomDataEditor.CanThinOutData(this.InterpolationDataCond.ThinOut))
                                {
                                    moNomDataEditor.ThinOutData(this.InterpolationDataCond.ThinOut);
                                    bInterpolateDataSucceeded = true;
                                }
                                else
                                {
                                    throw new TimsErrorException("E0121004");
                                }
                                break;
                            case InterpolationDataCond.E_InterpolationDataType.Xfixed:
                                // The three interpolation modes pass the same X and Z values and
                                // differ only in the E_InterpolationType handed to the editor.
                                moNomDataEditor.InterpolateData(this.InterpolationDataCond.X, this.InterpolationDataCond.Z, E_InterpolationType.XFixed);
                                bInterpolateDataSucceeded = true;
                                break;
                            case InterpolationDataCond.E_InterpolationDataType.Zfixed:
                                moNomDataEditor.InterpolateData(this.InterpolationDataCond.X, this.InterpolationDataCond.Z, E_InterpolationType.ZFixed);
                                bInterpolateDataSucceeded = true;
                                break;
                            case InterpolationDataCond.E_InterpolationDataType.XZauto:
                                moNomDataEditor.InterpolateData(this.InterpolationDataCond.X, this.InterpolationDataCond.Z, E_InterpolationType.XZauto);
                                bInterpolateDataSucceeded = true;
                                break;
                        }
                        //条件の保存
                        this.InterpolationDataCond.SaveDefault();
                    }
                    catch (TimsErrorException error)
                    {
                        // Errors are reported from the Res_NomDataEdit resource set with the
                        // exception's id and extra text; the data stays as the editor left it.
                        TimsMessageBox.ShowErrorDialog("Res_NomDataEdit", error.ErrorId, error.AdditionalMessage);
                    }

                    //描画条件の更新
                    if (bInterpolateDataSucceeded)
                    {
                        // The point list has changed, so the input point selection is cleared
                        // before the new data reaches the draw manager.
                        moPointInputControl.Clear();
                        moDrawManager.UpdateDrawData(moNomDataEditor.RowData);

                        // The data area is rebuilt from the new bounds before auto zoom runs; the
                        // overview then receives the new points.
                        PrepareToDraw();
                        ZoomToolBar_AutoZoomRequired(null, EventArgs.Empty);
                        UpdateOverviewFull();

                        this.UpdateToolBar();
                        moDrawPanel.Invalidate(true);
                    }
                }
            }
        }

        /// <summary>
        /// 法線ベクトルを計算する
        /// </summary>
        private void ExecuteNormalVectorCalc()
        {
            // A calculation error is shown, but the draw data is refreshed and the panel
            // invalidated in either case.
            try
            {
                moNomDataEditor.CalcNormalVectors();
            }
            catch (TimsErrorException error)
            {
                TimsMessageBox.ShowErrorDialog("Res_NomDataEdit", error.ErrorId, error.AdditionalMessage);
            }

            moDrawManager.UpdateDrawData(moNomDataEditor.RowData);
            moDrawPanel.Invalidate(true);
        }

        /// <summary>
        /// データを拡大する
        /// </summary>
        private void ExecuteDataScale()
        {
            try
            {
                // The calculator offers three digits, uses the editor's minimum and maximum scale
                // as its limits, and starts from the last factor entered.
                CalculatorCond oCond = new CalculatorCond()
                {
                    Digit = 3,
                    Title = ResManager.GetString("Res_DataScale"),
                    MaxValue = NomDataEditor.MaxDataScale,
                    MinValue = NomDataEditor.MinDataScale,
                    Value = this.moDataScaleValue
                };

                if (FormCalculator.ShowCaluculator(oCond) == DialogResult.OK)
                {
                    // The factor is applied and remembered only on OK. It replaces the stored
                    // value rather than multiplying with it, so scaling by 2 and then by 3 leaves
                    // 3 as the next start value.
                    moNomDataEditor.ScaleData(FormCalculator.Value);
                    this.moDataScaleValue = FormCalculator.Value;
                }

                //描画条件の更新
                moDrawManager.UpdateDrawData(moNomDataEditor.RowData);
                // This refresh block runs even when the calculator is cancelled. The input point
                // is cleared before the create state is evaluated, so creation is judged for the
                // cleared index.
                moPointInputControl.Clear();
                moOperationToolBar.UpdateCreateState(moNomDataEditor.CanCreateSegment(moPointInputControl.CurrentIndex));
                moOperationToolBar.UpdateDeleteState(moNomDataEditor.CanDeleteSegment(moSegmentEditor.SelectedSegment));
                moDrawManager.UpdateSegmentSelection(moSegmentEditor.SelectedSegment);

                PrepareToDraw();
                ZoomToolBar_AutoZoomRequired(null, EventArgs.Empty);
                UpdateOverviewFull();
                moDrawPanel.Invalidate(true);
            }
            catch (TimsErrorException error)
            {
                // Errors raised while scaling or redrawing show their own message, and the refresh
                // steps after the failing call are skipped.
                error.ShowMessage();
            }
        }

        /// <summary>
        /// X方向に反転する
        /// </summary>
        private void ExecuteDataXMirroring()
        {
            //セグメント変更
            moNomDataEditor.XMirror();

            //描画条件の更新
            moDrawManager.UpdateDrawData(moNomDataEditor.RowData);
            // After mirroring, the input point is cleared and the create and delete states are
            // re-evaluated for the cleared point and the still-selected segment.
            moPointInputControl.Clear();
            moOperationToolBar.UpdateCreateState(moNomDataEditor.CanCreateSegment(moPointInputControl.CurrentIndex));
            moOperationToolBar.UpdateDeleteState(moNomDataEditor.CanDeleteSegment(moSegmentEditor.SelectedSegment));

            //描画
            moDrawManager.UpdateDrawData(moNomDataEditor.RowData);
            // The segment selection index is kept across mirroring and re-applied to the redrawn
            // data.
            moDrawManager.UpdateSegmentSelection(moSegmentEditor.SelectedSegment);

            // The data area is recomputed from the editor's bounds after mirroring; auto zoom and
            // the overview follow in that order.
            PrepareToDraw();
            ZoomToolBar_AutoZoomRequired(null, EventArgs.Empty);
            UpdateOverviewFull();

            moDrawPanel.Invalidate(true);
        }

        /// <summary>
        /// Z方向に反転する
        /// </summary>
        private void ExecuteDataZMirroring()
        {
            //セグメント変更
            moNomDataEditor.ZMirror();

            //描画条件の更新
            moDrawManager.UpdateDrawData(moNomDataEditor.RowData);
            // Same refresh sequence as X mirroring, run after the Z mirror.
            moPointInputControl.Clear();
            moOperationToolBar.UpdateCreateState(moNomDataEditor.CanCreateSegment(moPointInputControl.CurrentIndex));
            moOperationToolBar.UpdateDeleteState(moNomDataEditor.CanDeleteSegment(moSegmentEditor.SelectedSegment));

            //描画
            moDrawManager.UpdateDrawData(moNomDataEditor.RowData);
            moDrawManager.UpdateSegmentSelection(moSegmentEditor.SelectedSegment);

            PrepareToDraw();
            ZoomToolBar_AutoZoomRequired(null, EventArgs.Empty);
            UpdateOverviewFull();

            moDrawPanel.Invalidate(true);
        }

        /// <summary>
        /// 法線ベクトルを反転する
        /// </summary>
        private void ExecuteNormalVectorInvertion()
        {
            //セグメント変更
            moNomDataEditor.InvertNormalVectors();

            //描画条件の更新
            moDrawManager.UpdateDrawData(moNomDataEditor.RowData);
            // Inverting normals goes through the same refresh as mirroring, except that the data
            // area and zoom are left as they are, so the view does not move.
            moPointInputControl.Clear();
            moOperationToolBar.UpdateCreateState(moNomDataEditor.CanCreateSegment(moPointInputControl.CurrentIndex));
            moOperationToolBar.UpdateDeleteState(moNomDataEditor.CanDeleteSegment(moSegmentEditor.SelectedSegment));

            //描画
            moDrawManager.UpdateDrawData(moNomDataEditor.RowData);
            moDrawManager.UpdateSegmentSelection(moSegmentEditor.SelectedSegment);

            // The overview is still reloaded with the full point list.
            UpdateOverviewFull();
            moDrawPanel.Invalidate(true);
        }

        /// <summary>
        /// セグメントの作成を実行する
        /// </summary>
        private void ExecuteSegmentCreation()
        {
            //セグメント作成
            int iSegmntIndex = moNomDataEditor.CreateSegment(moPointInputControl.CurrentIndex);

            //選択セグメントの取得
            moSegmentEditor.InitData(moNomDataEditor.RowData.Segments);
            // CreateSegment returns the index of the new segment. The grid is reloaded from the
            // editor's segments first, so that index exists when it is selected.
            moSegmentEditor.SelectedSegment = iSegmntIndex;

            //描画条件の更新
            moPointInputControl.Clear();
            // Creation is re-evaluated for the cleared input point, and deletion for the new
            // segment.
            moOperationToolBar.UpdateCreateState(moNomDataEditor.CanCreateSegment(moPointInputControl.CurrentIndex));
            moOperationToolBar.UpdateDeleteState(moNomDataEditor.CanDeleteSegment(moSegmentEditor.SelectedSegment));

            //描画実行
            moDrawManager.UpdateDrawData(moNomDataEditor.RowData);
            moDrawManager.UpdateSegmentSelection(moSegmentEditor.SelectedSegment);

            moDrawPanel.Invalidate(true);
        }

        /// <summary>
        /// セグメントの削除を実行する
        /// </summary>
        private void ExecuteSegmentDelete()
        {
            //セグメント変更
            int iSelectedIndex = moNomDataEditor.DeleteSegment(moSegmentEditor.SelectedSegment);

            //選択セグメントの取得
            moSegmentEditor.SelectedSegment = 0;
            // The selection is reset to 0 before the grid is reloaded with one segment fewer, then
            // set to the index DeleteSegment returned, so the reload does not start from the
            // deleted segment's index.
            moSegmentEditor.InitData(moNomDataEditor.RowData.Segments);
            moSegmentEditor.SelectedSegment = iSelectedIndex;

            //描画条件の更新
            moOperationToolBar.UpdateDeleteState(moNomDataEditor.CanDeleteSegment(moSegmentEditor.SelectedSegment));

            //描画
            moDrawManager.UpdateDrawData(moNomDataEditor.RowData);
            moDrawManager.UpdateSegmentSelection(moSegmentEditor.SelectedSegment);
            moDrawPanel.Invalidate(true);
            // Point stepping is turned off after a delete; the input point itself is not cleared
            // here, and the create state is not re-evaluated.
            this.moInputPointControlPanel.MoveEnabled = false;
        }

        /// <summary>
        /// 再描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DisplayToolBar_ValueChanged(object sender, EventArgs e)
        {
            // Copy writes into the existing moDisplayCond the draw manager was built with, so
            // Refresh redraws with the new conditions without handing the manager a new object.
            this.moDisplayCond.Copy(moDisplayToolBar.Value);

            this.moDrawManager.Refresh();
            moDrawPanel.Invalidate(true);
        }

        /// <summary>
        /// 拡大率が変更された
        /// </summary>
        private void ZoomToolBar_ValueChanged(object sender, EventArgs e)
        {
            // Reads the toolbar's settings and track mode into this class first;
            // ZoomTrackOperations relies on the track mode stored here.
            UpdateZoomValue();
            moDrawManager.ZoomData(moZoomSettings.HZoom, moZoomSettings.VZoom);
            UpdateOverViewPosition();
            UpdateToolBar();

            moDrawPanel.Invalidate(true);

            // The zoom the manager actually holds after ZoomData is written back, and the toolbar
            // is refreshed with those values.
            moZoomSettings.Zoom = moDrawManager.DataViewControl.YZoom;
            moZoomSettings.HZoom = moDrawManager.DataViewControl.XZoom;
            moZoomSettings.VZoom = moDrawManager.DataViewControl.YZoom;
            moZoomToolBar.ProportionalEnabled = true;
            moZoomToolBar.Value = moZoomSettings;
            moZoomToolBar.ApplyChanges();
        }

        /// <summary>
        /// 追跡ズーム状態が変更された
        /// </summary>
        private void ZoomToolBar_TrackZoomModeChanged(object sender, EventArgs e)
        {
            //状態取得
            UpdateZoomValue();

            //カーソル変更
            switch (moZoomToolBar.TrackZoomMode)
            {
                // Leaving track mode restores the I-beam that matches the current input cursor
                // direction; zoom-out and any other mode use the minus magnifier.
                case E_ZoomTrackMode.None:
                    if (moPointInputControl.CursorDirection == PointInputControl.E_CursorDirection.Vertical)
                    {
                        moDrawPanel.SetCursor(E_CursorType.VerticalIBeam);
                    }
                    else
                    {
                        moDrawPanel.SetCursor(E_CursorType.HorizontalIBeam);
                    }
                    break;
                case E_ZoomTrackMode.ZoomIn:
                    moDrawPanel.SetCursor(E_CursorType.MagnifyingGlassPlus);
                    break;
                case E_ZoomTrackMode.ZoomOut:
                default:
                    moDrawPanel.SetCursor(E_CursorType.MagnifyingGlassMinus);
                    break;
            }

        }

        /// <summary>
        /// 自動ズーム
        /// </summary>
        private void ZoomToolBar_AutoZoomRequired(object sender, EventArgs e)
        {
            // Auto zoom recomputes the view. The settings then take the X zoom as the overall
            // zoom, and the overview frame and toolbar are refreshed before the panel repaints.
            moDrawManager.AutoZoom();

            moZoomSettings.Zoom = moDrawManager.DataViewControl.XZoom;
            moZoomSettings.HZoom = moDrawManager.DataViewControl.XZoom;
            moZoomSettings.VZoom = moDrawManager.DataViewControl.YZoom;
            moZoomToolBar.Value = moZoomSettings;
            UpdateOverViewPosition();
            UpdateToolBar();

            moDrawPanel.Invalidate(true);
        }

        /// <summary>
        /// ツールバーの状態を更新する
        /// </summary>
        private void UpdateToolBar()
        {
            // Applies the current value to the zoom toolbar and repaints its host panel, so
            // moToolBarPanel must already be set.
            moZoomToolBar.ApplyChanges();
            moToolBarPanel.Invalidate(true);
            moZoomToolBar.C1ToolBar.Invalidate(true);
        }

        /// <summary>
        /// 拡大率の実値を取得する
        /// </summary>
        private void UpdateZoomValue()
        {
            //状態取得
            moZoomSettings = moZoomToolBar.Value;
            // meZoomTrackMode is the copy that mouse-down tracking reads, so a change of track
            // mode affects clicks only after this runs.
            meZoomTrackMode = moZoomToolBar.TrackZoomMode;
        }

        /// <summary>
        /// データ画像の取得
        /// </summary>
        public Image Image
        {
            get
            {
                // Reading the image first pushes the manager's scroll ranges and positions onto
                // the panel's scroll bars.
                InitScrollBar();
                return moDrawManager.CreateImage();
            }
        }

        /// <summary>
        /// 出力枠
        /// </summary>
        public Rectangle ActiveBounds
        {
            get
            {
                // The layer rectangle in panel pixels. ZoomTrackOperations uses it both to ignore
                // clicks outside it and to bound the rubber band.
                return moDrawManager.DataViewControl.LayerRectangle;
            }
        }

        /// <summary>
        /// 水平スクロールイベント
        /// </summary>
        private void DrawPanel_HScroll(object sender, ScrollEventArgs e)
        {
            // iSign is -1 for a non-inverted X axis and 1 for an inverted one; every step value is
            // multiplied by it before ScrollX.
            int iSign = 1;
            if ( ! this.moDrawManager.DataViewControl.XAxisSettings.IsIverted) iSign = -1;

            //デフォルトの変化倍率
            double value;

            // Arrow clicks move by 3 and page clicks by 10; decrements are positive and increments
            // negative.
            switch (e.Type)
            {
                case ScrollEventType.SmallDecrement:
                    value = 3;
                    break;
                case ScrollEventType.SmallIncrement:
                    value = -3;
                    break;
                case ScrollEventType.LargeDecrement:
                    value = 10;
                    break;
                case ScrollEventType.LargeIncrement:
                    value = -10;
                    break;
                default:
                    // A thumb drag or any other move becomes a percentage of the current view
                    // width. OldValue 100, NewValue 150 and width 500 give 50 / 500 × 100 = 10,
                    // negated to -10 because the value grew. With a non-inverted axis, ScrollX
                    // then receives 10.
                    value = (double)(Math.Abs(e.OldValue - e.NewValue)) / moDrawManager.CurrentViewArea.Width * 100;
                    if (e.OldValue < e.NewValue) value *= -1;
                    break;
            }

            // After scrolling, the overview frame is moved and the panel re-renders its data
            // image.
            moDrawManager.ScrollX(value * iSign);
            UpdateOverViewPosition();
            moDrawPanel.UpdateDataImage();
        }

        /// <summary>
        /// 鉛直スクロールイベント
        /// </summary>
        private void DrawPanel_VScroll(object sender, ScrollEventArgs e)
        {
            // Works like the horizontal handler, using the Y axis inversion and the view height.
            int iSign = 1;
            if (!this.moDrawManager.DataViewControl.YAxisSettings.IsIverted) iSign = -1;

            //デフォルトの変化倍率
            double value;

            switch (e.Type)
            {
                case ScrollEventType.SmallDecrement:
                    value = 3;
                    break;
                case ScrollEventType.SmallIncrement:
                    value = -3;
                    break;
                case ScrollEventType.LargeDecrement:
                    value = 10;
                    break;
                case ScrollEventType.LargeIncrement:
                    value = -10;
                    break;
                default:
                    // Height 400 and a move from 200 to 180 give 20 / 400 × 100 = 5, kept positive
                    // because the value shrank.
                    value = (double)(Math.Abs(e.OldValue - e.NewValue)) / moDrawManager.CurrentViewArea.Height * 100;
                    if (e.OldValue < e.NewValue) value *= -1;
                    break;
            }

            moDrawManager.ScrollY(value * iSign);
            UpdateOverViewPosition();
            moDrawPanel.UpdateDataImage();
        }

        /// <summary>
        /// リサイズ
        /// </summary>
        private void OnDrawPanelSizechanged(object sender, EventArgs e)
        {
            // The manager's size follows the panel's draw area, then the overview frame and the
            // drawing are refreshed for the new size.
            moDrawManager.Size = moDrawPanel.DrawAreaSize;
            UpdateOverViewPosition();
            moDrawManager.Refresh();
        }

        #region 描画エリアマウスダウン

        /// <summary>
        /// 描画エリアでマウスがクリックされた
        /// </summary>
        private void DrawPanel_DrawAreaMouseDown(object sender, MouseEventArgs e)
        {
            //クリック点
            Point oClickPoint = new Point(e.X, e.Y);

            //実カイ系に変換
            IRPoint2d oRClickPoint = moDrawManager.DataViewControl.GPtoDP(new PointD(oClickPoint)).ConvertToIRPoint2d;

            //追跡ズーム実施時
            if (this.ZoomTrackOperations(sender as Control, oClickPoint)) return;

            // Reached only when track zoom did not handle the click. The error band is measured in
            // pixels: half of 31 and half of 10 by integer division, i.e. 15 and 5, are added to
            // the click position. That corner is converted to data coordinates, and its distances
            // from the converted click (Z against the corner's Y, X against X) become the band
            // passed to FindByClickPoint.
            PointD oErrorBandRightDownPoint = new PointD();

            //カーソル方向
            switch (moPointInputControl.CursorDirection)
            {
                // A horizontal cursor spreads 15 pixels along X and 5 along Y, so a click at (200,
                // 100) gives the corner (215, 105).
                case PointInputControl.E_CursorDirection.Hosizontal:
                    oErrorBandRightDownPoint.X = (((int)(ErrorBandHeight / 2)) + e.X);
                    oErrorBandRightDownPoint.Y = (((int)(ErrorBandWidth / 2)) + e.Y);
                    break;
                case PointInputControl.E_CursorDirection.Vertical:
                    // A vertical cursor swaps the two: a click at (200, 100) gives the corner
                    // (205, 115), so the band reaches 15 pixels vertically.
                    oErrorBandRightDownPoint.X = (((int)(ErrorBandWidth / 2)) + e.X);
                    oErrorBandRightDownPoint.Y = (((int)(ErrorBandHeight / 2)) + e.Y);
                    break;
            }

            //表示系に変更
            oErrorBandRightDownPoint = moDrawManager.DataViewControl.GPtoDP(oErrorBandRightDownPoint);

            //エラー帯からエラー点帯設定
            CursorInputBand oErrorBand = new CursorInputBand(Math.Abs(oRClickPoint.Z - oErrorBandRightDownPoint.Y), Math.Abs(oRClickPoint.X - oErrorBandRightDownPoint.X));

            //クリック点から入力位置を計算
            moPointInputControl.FindByClickPoint(moNomDataEditor.RowData.PointList, oRClickPoint, oErrorBand);
        }

        /// <summary>
        /// 描画エリアでのマウス移動
        /// </summary>
        private void DrawPanel_DrawAreaMouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 描画エリアでマウスがクリックされた
        /// </summary>
        private void DrawPanel_DrawAreaMouseUp(object sender, MouseEventArgs e)
        {
        }

        #region 追跡ズーム

        /// <summary>
        /// 追跡ズームを実施する
        /// </summary>
        private bool ZoomTrackOperations(Control oControl, Point oClickPoint)
        {
            //ズーム追跡の対象にしない
            if (meZoomTrackMode == E_ZoomTrackMode.None) return false;

            //表示データ範囲
            Rectangle oLayerRect = this.ActiveBounds;
            // Clicks outside the layer rectangle are left to point input, even in a track mode.
            if ( ! oLayerRect.Contains(oClickPoint)) return false;

            //追跡コントロール
            RectTracker track = new RectTracker();
            track.MinSize = new Size(15, 15);

            //追跡実施
            bool bEndTrack = track.TrackRubberBand(oControl, new Rectangle(oClickPoint, new Size()), true, oClickPoint, E_BasePointLocation.TopLeft, ActiveBounds);
            // A cancelled track returns false, so the click falls through to point selection in
            // DrawPanel_DrawAreaMouseDown.
            if (!bEndTrack) return false;

            //ズーム
            if (track.Rect.Width != 0)
            {
                //矩形ズーム
                if (meZoomTrackMode == E_ZoomTrackMode.ZoomIn)
                {
                    // A dragged rectangle zooms into or out of that rectangle, passing the
                    // proportional flag from the current settings.
                    moDrawManager.ZoomInViewRect(track.Rect, moZoomSettings.IsProportional);
                }
                else
                {
                    moDrawManager.ZoomOutViewRect(track.Rect, moZoomSettings.IsProportional);
                }
            }
            else
            {
                //クリックズーム
                PointD dClick = moDrawManager.DataViewControl.GPtoDP(new PointD(oClickPoint.X, oClickPoint.Y));
                // A plain click (width 0) first scrolls the view to the clicked data point, then
                // zooms by one toolbar step.
                moDrawManager.ScrollXTo(dClick.X);
                moDrawManager.ScrollYTo(dClick.Y);
                if (meZoomTrackMode == E_ZoomTrackMode.ZoomIn)
                {
                    if (moZoomSettings.IsProportional)
                    {
                        // Proportional settings use the common step for both axes; otherwise the
                        // horizontal and vertical steps come separately from the toolbar.
                        moDrawManager.ZoomData(moZoomToolBar.ZoomInValue(), moZoomToolBar.ZoomInValue());
                    }
                    else
                    {
                        moDrawManager.ZoomData(moZoomToolBar.HZoomInValue(), moZoomToolBar.VZoomInValue());
                    }
                }
                else
                {
                    if (moZoomSettings.IsProportional)
                    {
                        moDrawManager.ZoomData(moZoomToolBar.ZoomOutValue(), moZoomToolBar.ZoomOutValue());
                    }
                    else
                    {
                        moDrawManager.ZoomData(moZoomToolBar.HZoomOutValue(), moZoomToolBar.VZoomOutValue());
                    }
                }
            }

            // Whichever branch ran, the zoom held by the manager is written back to the settings
            // and toolbar, the overview frame follows, and the panel repaints.
            moZoomSettings.Zoom = moDrawManager.DataViewControl.XZoom;
            moZoomSettings.HZoom = moDrawManager.DataViewControl.XZoom;
            moZoomSettings.VZoom = moDrawManager.DataViewControl.YZoom;
            moZoomToolBar.Value = moZoomSettings;
            moZoomToolBar.ApplyChanges();
            UpdateOverViewPosition();
            UpdateToolBar();

            moDrawPanel.Invalidate(true);
            // True tells the mouse-down handler to skip point selection for this click.
            return true;
        }
        #endregion

        #region オーバービュー

        /// <summary>
        /// オーバービューの表示
        /// </summary>
        private void OverViewPanel_Paint(object sender, PaintEventArgs e)
        {
            // The overview image is created by the overview manager on every paint and drawn at
            // the panel origin.
            e.Graphics.DrawImage(moOverViewDrawManager.CreateImage(), 0, 0);
        }

        /// <summary>
        /// オーバービューで描画位置の変更
        /// </summary>
        private void OverViewPanel_MouseUp(object sender, MouseEventArgs e)
        {
            // The clicked overview pixel is converted to data coordinates through the overview
            // manager's own mapping, and the main view scrolls to that point.
            PointD dClick = moOverViewDrawManager.GPtoDP(new PointD(e.X, e.Y));
            moDrawManager.ScrollXTo(dClick.X);
            moDrawManager.ScrollYTo(dClick.Y);

            UpdateOverViewPosition();

            // 再作成
            moDrawPanel.Invalidate(true);
            // Both panels are invalidated: the main view for its new position, the overview for
            // the moved frame.
            moOverViewPanel.Invalidate();
        }

        /// <summary>
        /// オーバービューを更新する
        /// </summary>
        private void UpdateOverViewPosition()
        {
            // The overview frame copies the main view's current base point and view area size;
            // every scroll or zoom path calls this to keep them aligned.
            moOverViewDrawManager.ViewPoint = new Point2d(moDrawManager.DataViewControl.CurrentViewBasePoint.X,
                                                          moDrawManager.DataViewControl.CurrentViewBasePoint.Y);
            moOverViewDrawManager.ViewSize = moDrawManager.CurrentViewArea.Size;
            moOverViewPanel.Invalidate();
        }

        /// <summary>
        /// オーバービューを完全に更新する
        /// </summary>
        private void UpdateOverviewFull()
        {
            // Reloads the point list into the overview before placing the frame. This is needed
            // after any change to the points, while pure view changes only need
            // UpdateOverViewPosition.
            moOverViewDrawManager.SetFormData(moNomDataEditor.RowData.PointList);
            UpdateOverViewPosition();
        }
        #endregion

        #endregion
        #endregion

        #region #入力点制御

        /// <summary>
        /// 入力点が変更された
        /// </summary>
        private void PointInputControl_InputPointChanged(object sender, EventArgs e)
        {
            // NoData clears the highlighted point, empties the coordinate readout and disables the
            // step buttons; otherwise the point at CurrentIndex is highlighted, shown and made
            // steppable.
            if (moPointInputControl.CurrentIndex == PointInputControl.NoData)
            {
                moDrawManager.UpdatePointSelection(null);
                moCoordDisplayPanel.DisplayData = null;
                moInputPointControlPanel.MoveEnabled = false;
            }
            else
            {
                moDrawManager.UpdatePointSelection(moNomDataEditor.RowData.PointList[moPointInputControl.CurrentIndex]);
                moCoordDisplayPanel.DisplayData = moNomDataEditor.RowData.PointList[moPointInputControl.CurrentIndex];
                moInputPointControlPanel.MoveEnabled = true;
            }

            //セグメントの変更
            SelectSegmentFromPoint();

            //表示の更新
            moOperationToolBar.UpdateCreateState(moNomDataEditor.CanCreateSegment(moPointInputControl.CurrentIndex));
        }

        /// <summary>
        /// 点から求めたセグメントを選択する
        /// </summary>
        private void SelectSegmentFromPoint()
        {
            // Without an input point the segment selection is left unchanged; otherwise the editor
            // maps the point index to the segment holding it, and that segment is selected and
            // drawn.
            if (moPointInputControl.CurrentIndex == PointInputControl.NoData) return;

            //セグメントから全体点行を算出
            moSegmentEditor.SelectedSegment = moNomDataEditor.FindSegmentByPointIndex(moPointInputControl.CurrentIndex);
            this.UpdateSegmentSelection();
        }

        #endregion

        #region #セグメントエディタ

        /// <summary>
        /// セグメントエディタの初期化
        /// </summary>
        private void InitSegmentEditor()
        {
            //DataGridViewの作成
            moSegmentEditor.DisplayElemnt(moGrid);
            // The grid is set up for the segment editor before being filled with the editor's
            // current segments.
            moSegmentEditor.InitData(moNomDataEditor.RowData.Segments);

            //イベントの登録
            moSegmentEditor.SegmentChanged += new EventHandler<SegmentChangedEventArgs>(SegmentEditor_SegmentChanged);
            moSegmentEditor.SegmentSelectionChanged += new EventHandler(SegmentEditor_SegmentSelectionChanged);
        }

        /// <summary>
        /// セグメントが変更された
        /// </summary>
        private void SegmentEditor_SegmentChanged(object sender, SegmentChangedEventArgs e)
        {
            //データ再設定後
            moDrawManager.UpdateDrawData(moNomDataEditor.RowData);
            // A segment edit from the grid only refreshes the drawing; zoom, data area and
            // overview are left as they are.
            moDrawPanel.Invalidate(true);
        }

        /// <summary>
        /// 選択セグメントが変更された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SegmentEditor_SegmentSelectionChanged(object sender, EventArgs e)
        {
            // Choosing a segment in the grid drops the current input point before the new
            // selection is drawn.
            moPointInputControl.Clear();
            UpdateSegmentSelection();
        }

        /// <summary>
        /// セグメント選択状態を更新する
        /// </summary>
        private void UpdateSegmentSelection()
        {
            //変更通知
            moOperationToolBar.UpdateDeleteState(moNomDataEditor.CanDeleteSegment(moSegmentEditor.SelectedSegment));
            // Delete availability follows the selected segment, which the manager then highlights
            // and repaints.
            moDrawManager.UpdateSegmentSelection(moSegmentEditor.SelectedSegment);
            moDrawManager.Refresh();
            moDrawPanel.Invalidate(true);
        }
        #endregion

        /// <summary>
        /// 移動ボタン、後ろ
        /// </summary>
        private void MoveBackward(object sender, EventArgs e)
        {
            // Any pending track zoom is cleared before stepping.
            this.ClearZoomInOut();

            // When SlightMove reports that the data runs backwards along the cursor axis, this
            // button steps to a higher index instead. MoveForward receives the last valid index,
            // Length() - 1, as its upper limit.
            if (this.SlightMove() == E_SlightMove.SlightMoveFoward)
            {
                moPointInputControl.MoveBackvard();
            }
            else
            {
                moPointInputControl.MoveForward(moNomDataEditor.RowData.PointList.Length() - 1);
            }
        }

        /// <summary>
        /// 移動ボタン,前
        /// </summary>
        private void MoveForward(object sender, EventArgs e)
        {
            // Mirror image of MoveBackward: steps to a higher index unless SlightMove reports the
            // data running backwards.
            this.ClearZoomInOut();

            if (this.SlightMove() == E_SlightMove.SlightMoveFoward)
            {
                moPointInputControl.MoveForward(moNomDataEditor.RowData.PointList.Length() - 1);
            }
            else
            {
                moPointInputControl.MoveBackvard();
            }
        }
        /// <summary>
        /// 移動ボタン、カーソル
        /// </summary>
        private void ChangeCursorDirection(object sender, EventArgs e)
        {
            // Toggles between vertical and horizontal input cursors and updates the panel image.
            // The drawing cursor changes only when no track zoom is active, so the magnifier stays
            // visible during tracking.
            this.ClearZoomInOut();

            //カーソル方向入力
            if (moPointInputControl.CursorDirection == PointInputControl.E_CursorDirection.Vertical)
            {
                moPointInputControl.CursorDirection = PointInputControl.E_CursorDirection.Hosizontal;
                this.moInputPointControlPanel.ChangeImage(false);

                //画像の変更
                if (moZoomToolBar.TrackZoomMode == E_ZoomTrackMode.None)
                {
                    moDrawPanel.SetCursor(E_CursorType.HorizontalIBeam);
                }
            }
            else
            {
                moPointInputControl.CursorDirection = PointInputControl.E_CursorDirection.Vertical;
                this.moInputPointControlPanel.ChangeImage(true);

                //画像の変更
                if (moZoomToolBar.TrackZoomMode == E_ZoomTrackMode.None)
                {
                    moDrawPanel.SetCursor(E_CursorType.VerticalIBeam);
                }
            }
        }

        /// <summary>
        /// データの取得
        /// </summary>
        public void GetData(NominalData oData)
        {
            // Writes the edited data into the caller's NominalData.
            moNomDataEditor.GetData(oData);
        }

        /// <summary>
        /// #カーソル移動設定取得
        /// </summary>
        /// <returns></returns>
        private E_SlightMove SlightMove()
        {
            //デフォルトは前方
            E_SlightMove eSlightMove = E_SlightMove.SlightMoveFoward;

            // Needs at least one point, since the first and last entries are read; with a single
            // point both compare equal and the default forward result is kept.
            Point2d dStartPoint = new Point2d(moNomDataEditor.RowData.PointList[0]);
            Point2d dEndPoint = new Point2d(moNomDataEditor.RowData.PointList[this.moNomDataEditor.RowData.PointList.Length() - 1]);

            // Vertical cursor: X decides and Z breaks ties. Start (10, 0) and end (2, 5) give
            // SlightMoveBack because 10 > 2; start (4, 9) and end (4, 1) also give it through the
            // Z tie-break.
            if (moPointInputControl.CursorDirection == PointInputControl.E_CursorDirection.Vertical)
            {
                if (dStartPoint.X > dEndPoint.X)
                {
                    eSlightMove = E_SlightMove.SlightMoveBack;
                }
                else if (dStartPoint.X == dEndPoint.X)
                {
                    if (dStartPoint.Z > dEndPoint.Z)
                    {
                        eSlightMove = E_SlightMove.SlightMoveBack;
                    }
                }
            }
            else
            {
                // Horizontal cursor: Z decides first and X breaks ties, the reverse of the
                // vertical case.
                if (dStartPoint.Z > dEndPoint.Z)
                {
                    eSlightMove = E_SlightMove.SlightMoveBack;
                }
                else if (dStartPoint.Z == dEndPoint.Z)
                {
                    if (dStartPoint.X > dEndPoint.X)
                    {
                        eSlightMove = E_SlightMove.SlightMoveBack;
                    }
                }
            }

            return eSlightMove;
        }

        /// <summary>
        /// データの描画を準備する
        /// </summary>
        public void PrepareToDraw()
        {
            // The data area extends ten data widths and heights beyond each side of the bounds, 21
            // in total. Bounds X = 0 and width 5 give X = -50 and width 105, covering -50 to 55; Y
            // and height work the same way. Zero-size bounds yield a zero-size area.
            RectangleD oBounds = moNomDataEditor.DataBounds;
            //描画全体のデータ領域
            RectangleD oDataArea;
            oDataArea.X = oBounds.X - oBounds.Width * 10;
            oDataArea.Y = oBounds.Y - oBounds.Height * 10;
            oDataArea.Width = oBounds.Width * 21;
            oDataArea.Height = oBounds.Height * 21;

            // The mirror, scale and thin-out paths call this before auto zoom, so the zoom is
            // worked out against the new area.
            moDrawManager.DataArea = oDataArea;
        }

        /// <summary>
        /// スクロールバーの初期化
        /// </summary>
        private void InitScrollBar()
        {
            int iMinValue;
            int iMaxValue;

            #region 鉛直スクロール

            // The scroll limits are read from the draw manager on each call and copied onto the
            // panel before its value is set.
            iMinValue = moDrawManager.VScrollMinValue;
            iMaxValue = moDrawManager.VScrollMaxValue;
            moDrawPanel.VScrollMin = iMinValue;
            moDrawPanel.VScrollMax = iMaxValue;

            int iPosition = moDrawManager.VScrollPosition;
            if (iPosition > iMaxValue && iPosition < iMinValue) moDrawPanel.VScrollValue = iMinValue;
            // The manager's position is clamped into the range: with min 0 and max 100, 130
            // becomes 100 and -5 becomes 0.
            moDrawPanel.VScrollValue = iPosition > iMaxValue ? iMaxValue : iPosition < iMinValue ? iMinValue : iPosition;

            #endregion

            #region 水平スクロール

            // The horizontal bar follows the same steps with the manager's horizontal values.
            iMinValue = moDrawManager.HScrollMinValue;
            iMaxValue = moDrawManager.HScrollMaxValue;
            moDrawPanel.HScrollMin = iMinValue;
            moDrawPanel.HScrollMax = iMaxValue;

            iPosition = moDrawManager.HScrollPosition;
            if (iPosition > iMaxValue && iPosition < iMinValue) moDrawPanel.HScrollValue = iMinValue;
            moDrawPanel.HScrollValue = iPosition > iMaxValue ? iMaxValue : iPosition < iMinValue ? iMinValue : iPosition;

            #endregion
        }

        /// <summary>
        /// データグリッドビューの現在行が変更された
        /// </summary>
        private void OnClearZoomInOut(object sender, EventArgs e)
        {
            // Any change of current cell in the segment grid ends a pending track zoom.
            this.ClearZoomInOut();
        }

        /// <summary>
        /// クリック点をクリアする
        /// </summary>
        public void ClearZoomInOut()
        {
            //クリア
            if (moZoomToolBar != null && moZoomToolBar.TrackZoomMode != E_ZoomTrackMode.None)
            {
                // Clearing is requested only while a track mode is active, and only if the static
                // toolbar exists.
                moZoomToolBar.ClearTrackZoomInOut();
            }
        }

        /// <summary>
        /// イベント解除
        /// </summary>
        public void EventCancel()
        {
            #region 描画関連

            #region 描画エリアイベントの解除

            // Removing a newly created delegate works because delegate removal matches on target
            // and method, so each line detaches the handler added in the constructor.
            moDrawPanel.SizeChanged -= new EventHandler(OnDrawPanelSizechanged);
            moDrawPanel.DrawAreaMouseDown -= new MouseEventHandler(DrawPanel_DrawAreaMouseDown);
            moDrawPanel.DrawAreaMouseMove -= new MouseEventHandler(DrawPanel_DrawAreaMouseMove);
            moDrawPanel.DrawAreaMouseUp -= new MouseEventHandler(DrawPanel_DrawAreaMouseUp);

            #endregion

            //スクロールイベント
            moDrawPanel.HScroll -= new ScrollEventHandler(DrawPanel_HScroll);
            moDrawPanel.VScroll -= new ScrollEventHandler(DrawPanel_VScroll);

            //GridViewインデックス変化
            ((DataGridViewMLang)(object)moGrid).CurrentCellAddressCore -= new EventHandler(OnClearZoomInOut);

            //移動ボタン、画像
            moInputPointControlPanel.MoveBackward -= new EventHandler(MoveBackward);
            moInputPointControlPanel.MoveForward -= new EventHandler(MoveForward);
            moInputPointControlPanel.ChangeCursorDirection -= new EventHandler(ChangeCursorDirection);

            //入力操作
            moPointInputControl.InputPointChanged -= new EventHandler(PointInputControl_InputPointChanged);

            //ツールバー関連
            moOperationToolBar.ValueChanged -= new EventHandler(OperationToolBar_ValueChanged);
            // The static toolbars outlive this instance, so their handlers have to be detached
            // here; otherwise actions on a later instance's toolbars would also reach this one.
            moDisplayToolBar.ValueChanged -= new EventHandler(DisplayToolBar_ValueChanged);

            //オーバービューのイベント解除
            moOverViewPanel.Paint -= new PaintEventHandler(OverViewPanel_Paint);
            moOverViewPanel.MouseUp -= new MouseEventHandler(OverViewPanel_MouseUp);

            //ズームコントロールイベント
            moZoomToolBar.ValueChanged -= new EventHandler(ZoomToolBar_ValueChanged);
            moZoomToolBar.TrackZoomModeChanged -= new EventHandler(ZoomToolBar_TrackZoomModeChanged);
            moZoomToolBar.AutoZoomRequired -= new EventHandler(ZoomToolBar_AutoZoomRequired);

            #endregion

            #region #セグメント関連

            // Grid segment events are detached before the segment editor releases its own
            // subscriptions.
            moSegmentEditor.SegmentChanged -= new EventHandler<SegmentChangedEventArgs>(SegmentEditor_SegmentChanged);
            moSegmentEditor.SegmentSelectionChanged -= new EventHandler(SegmentEditor_SegmentSelectionChanged);

            #endregion

            #region 変数関連

            moSegmentEditor.EventCancel();

            #endregion
        }
    }
}
