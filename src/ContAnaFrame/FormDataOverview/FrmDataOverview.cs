/*
 * Shows an overview image of the active analysis view in a tool window, with a coordinate panel
 * below it for the current cursor point. InitSetting must run first: painting, resizing and clicks
 * all reach moTarget.ActiveController, and the paint and resize paths silently skip their work
 * while that chain is incomplete. Each paint sets the draw manager's size to the overview panel's
 * client area and draws the image it creates, while clicks go to the controller and repaint the
 * form. EventAdd and EventDelete attach and detach the menu tool's cursor-point event, which shows
 * or hides the coordinate panel, and the window position is kept in shared settings across hide
 * and show.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security.Permissions;

using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.FormDataOverview
{
    public partial class FrmDataOverview : Form, IMLangComponent
    {
        #region フィールド

        /// <summary>コンテナ解析パネル</summary>
        private FrameContAna moTarget;
        /// <summary>測定プロセスの点（カーソルポイント）</summary>
        private Point2d moPoint;
        #endregion

        #region プロパティ

        #region OverviewSize
        /// <summary>概観パネルサイズを渡す</summary>
        internal Size OverviewSize
        {
            // Client area of the top panel only; with the designer layout this is 242 by 136, the
            // coordinate panel taking the remaining 40 pixels of height.
            get
            {
                return pnlDataOverview.ClientSize;
            }
        }
        #endregion

        #endregion

        #region 初期化メソッド(コンストラクタ、初期化等)

        /// <summary>コンストラクタ</summary>
        public FrmDataOverview()
        {
            InitializeComponent();
        }

        /// <summary>初期化処理</summary>
        public void InitSetting(FrameContAna oTarget)
        {
            // Stored first, because every event handler here dereferences it.
            moTarget = oTarget;
            
            ctlCoordinateview.InitSetting(oTarget);
            
            LoadResource();
        }

        /// <summary>リソースの読み込み</summary>
        public void LoadResource()
        {
            this.Text = ResManager.GetString("Res_FormOverView");          // 概観
        }
        #endregion

        protected override CreateParams CreateParams
        {
            [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extra window class style bit onto the base parameters, keeping the rest.
                cp.ClassStyle |= 0x0200;
                return cp;
            }
        }

        #region イベント

        /// <summary>イベント登録</summary>
        public void EventAdd()
        {
            // カーソル点登録時
            ContAnaMenuTool.InputCalcPointStateEvent += new EventHandler<EventArgs>(OnInputCalcPointState);
        }

        /// <summary>イベント削除</summary>
        public void EventDelete()
        {
            // カーソル点登録時
            ContAnaMenuTool.InputCalcPointStateEvent -= new EventHandler<EventArgs>(OnInputCalcPointState);
        }

        /// <summary>Paintイベント処理(パネル別)</summary>
        private void pnlDataOverview_Paint(object sender, PaintEventArgs e)
        {
            // The catch covers any missing link from moTarget to the draw manager, such as a paint
            // before InitSetting; the panel is then left unpainted.
            try
            {
                moTarget.ActiveController.OverviewDrawManager.Size = OverviewSize;
            }
            catch (NullReferenceException)
            {
                return;
            }

            // The size is set just before the image is created, so each paint uses the current
            // client area.
            e.Graphics.DrawImage(moTarget.ActiveController.OverviewDrawManager.CreateImage(), 0, 0);
        }

        #region OnSizeChanged
        /// <summary>フォームの表示サイズを再計算</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            try
            {
                // Same null chain as in painting; a resize before InitSetting is simply ignored,
                // and the next paint sets the size again.
                moTarget.ActiveController.OverviewDrawManager.Size = OverviewSize;
            }
            catch (NullReferenceException)
            { ; }

        }
        #endregion

        #region フォーム表示状態が変化イベント
        /// <summary>フォームの表示状態が変化した際のイベント</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Base raises VisibleChanged first; on show, language resources are reloaded after the
            // stored position is applied.
            base.OnVisibleChanged(e);

            // 非表示時
            if (!this.Visible)
            {
                // フォームの位置を保存しておく
                ContAnaSystemCond.GetInstance.FrmDataOverviewCond.XPosition = this.Location.X;
                ContAnaSystemCond.GetInstance.FrmDataOverviewCond.YPosition = this.Location.Y;

                return;
            }

            // 表示時
            this.Location = new Point(ContAnaSystemCond.GetInstance.FrmDataOverviewCond.XPosition
                                      ,ContAnaSystemCond.GetInstance.FrmDataOverviewCond.YPosition);

            // 言語リソースを読み込む
            MultiLangTool.CallLoadResource(this);
        }
        #endregion

        /// <summary>パネルクリック時のイベント</summary>
        private void pnlDataOverview_MouseClick(object sender, MouseEventArgs e)
        {
            // Unlike painting this has no null guard, so clicks require InitSetting;
            // Invalidate(true) also invalidates child controls, so the overview and coordinate
            // panels both redraw.
            moTarget.ActiveController.OverviewMouseClick(this, e);
            this.Invalidate(true);
        }

        /// <summary>カーソル点登録時のイベント処理</summary>
        private void OnInputCalcPointState(object sender, EventArgs e)
        {
            // Events arriving before InitSetting are dropped.
            if (this.moTarget == null)
            { return; }

            //-------------------------------------------
            // カーソル点に応じた座標値を表示する。
            //-------------------------------------------
            bool blFlag = false;

            // With no input mode the flag stays false and the coordinate panel is hidden.
            CalcPointInputType oInputType = moTarget.ActiveController.CalcPointInput;

            if (oInputType != null)
            {
                blFlag = this.CalcCursorPoint(oInputType);
            }

            if (!blFlag)
            {
                // パネルを非表示に
                ctlCoordinateview.Visible = false;
            }

        }

        #region 測定原点を設定
        /// <summary>原点を設定</summary>
        internal void SetCursorOriginSelectPoint()
        {
            // Forwards to the coordinate panel; this form keeps no origin state of its own.
            ctlCoordinateview.SetCursorOriginSelectPoint();
        }
        #endregion

        #region 測定原点を設定解除
        /// <summary>原点設定解除</summary>
        internal void ClearCursorOriginSelectPoint()
        {
            ctlCoordinateview.ClearCursorOriginSelectPoint();
        }
        #endregion

        #endregion

        #region メソッド(表示制御系)

        /// <summary>カーソル点に応じた座標値を表示する。</summary>
        private bool CalcCursorPoint(CalcPointInputType oInputType)
        {
            bool blFlag = false;

            // While a point is still being chosen, its live selection is shown; otherwise the last
            // confirmed result of the active process is used, and with no result the method
            // returns false.
            if (oInputType.IsDraw) // カーソル点を決めている時
            {
                moPoint = oInputType.GetSelectPoint;
                blFlag = ShowCursorPoint();
            }
            else // カーソル点が決まっている時
            {
                CalcPointInputTypeResult oInputTypeResultbase
                    = moTarget.ContAnaManager.ActiveProcess.CalcPointBuffer.LastInputTypeResult;

                if (oInputTypeResultbase != null)
                {
                    moPoint = oInputTypeResultbase.GetActivePoint;
                    blFlag = ShowCursorPoint();
                }
            }

            return blFlag;
        }

        /// <summary>カーソル点を表示する。</summary>
        private bool ShowCursorPoint()
        {
            // moPoint keeps its previous value when the else branch finds no result, so this check
            // only catches a null returned by the point source.
            if (moPoint == null)
            {
                return false;
            }

            ctlCoordinateview.SetCursorPoint(moPoint);
            ctlCoordinateview.ShowClickCursorPoint();

            // パネルを表示する。
            ctlCoordinateview.Visible = true;

            return true;
        }
        #endregion

        /// <summary>
        /// コンポーネント内で使用しているリソースを解放する
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true。破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
