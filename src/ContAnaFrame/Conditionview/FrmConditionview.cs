/*
 * Hosts one condition-view panel in a fixed tool window and keeps it linked to the analysis frame.
 * SetConditionviewPanel replaces any previous panel, sizes the window to it and subscribes to the
 * menu tool's enable-state event and the panel's update event. EventDelete undoes both
 * subscriptions, so it has to run while the old panel is still attached. An update from the panel
 * cancels the overview layout and zoom on FrameContAna and refreshes the process background, so
 * FrameContAna must be set before the panel can raise it. The window position is stored in shared
 * settings when the window is hidden and restored when it is shown.
 */
using System.Windows.Forms;
using System.Drawing;

using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview
{
    public partial class FrmConditionview : Form, IMLangComponent, IEventCancellation
    {
        #region フィールド
        /// <summary>FrameContAna</summary>
        private FrameContAna moFrameContAna;

        /// <summary>操作パネル</summary>
        private CtlConditionview moCtlConditionview;
        #endregion

        #region プロパティ
        /// <summary>
        /// Read each time the panel's enabled state is refreshed and each time an update is
        /// handled; the setter only stores the reference.
        /// </summary>
        public FrameContAna FrameContAna
        {
            get
            {
                return moFrameContAna;
            }
            set
            {
                moFrameContAna = value;
            }
        }
        #endregion

        #region コンストラクタ
        // コンストラクタ
        public FrmConditionview()
        {
            InitializeComponent();
        }
        #endregion

        protected override CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extra window class style bit onto the base parameters, keeping every
                // style already set.
                cp.ClassStyle |= 0x0200;
                return cp;
            }
        }

        #region リソース読み込み
        /// <summary>リソースの読み込み</summary>
        public void LoadResource()
        {
            this.Text = ResManager.GetString("Res_InformationPanel");	// 情報パネル
        }
        #endregion

        #region 操作パネル配置
        /// <summary>操作パネル配置</summary>
        public void SetConditionviewPanel(CtlConditionview oControl)
        {
            moCtlConditionview = oControl;

            // Unhooks the previous panel while it is still in Controls, because EventDelete finds
            // it only by walking Controls; clearing first would leave the old panel and the static
            // menu event still calling this form.
            this.EventDelete();
            // コントロールを初期化
            this.Controls.Clear();
            
            // フォームのClientSizeと操作パネルを同じにするため
            // メソッドの実行順序を変更しない。
            this.ClientSize = new Size(moCtlConditionview.Width, moCtlConditionview.Height);
            this.Controls.Add(moCtlConditionview);

            MultiLangTool.CallLoadResource(this);

            // Applies the current enable state once now; later changes arrive through
            // ChangeEnableStateEvent.
            moCtlConditionview.ChangeControlEnabled(this.FrameContAna);

            ContAnaMenuTool.ChangeEnableStateEvent += new System.EventHandler<System.EventArgs>(this.OnChangeEnableState);
            moCtlConditionview.UpdateConditionEvent += new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
            // The panel registers its own events only after this form's handlers are attached.
            moCtlConditionview.EventRegist();
        }
        #endregion

        #region イベント停止
        /// <summary>
        /// Safe to call more than once, since removing a handler that is no longer attached does
        /// nothing in C#.
        /// </summary>
        public void EventCancel()
        {
            this.EventDelete();
        }
        #endregion

        #region イベントの登録を解除
        /// <summary>イベントの登録を解除</summary>
        private void EventDelete()
        {
            // ｺﾝﾄﾛｰﾙ内にｵﾌﾞｼﾞｪｸﾄがあるなら
            if (this.Controls.Count > 0)
            {
                // Each control is cast to CtlConditionview, which holds because
                // SetConditionviewPanel leaves that panel as the only control.
                foreach (CtlConditionview joControl in this.Controls)
                {
                    joControl.EventCancel();
                    // A newly built delegate still removes the earlier one, since delegates
                    // compare equal by target and method.
                    joControl.UpdateConditionEvent -= new System.EventHandler<System.EventArgs>(this.OnUpdateCondition);
                }

                // Unsubscribed only when a panel exists, which is exactly when
                // SetConditionviewPanel subscribed it.
                ContAnaMenuTool.ChangeEnableStateEvent -= new System.EventHandler<System.EventArgs>(this.OnChangeEnableState);
            }
        }
        #endregion

        #region フォーム表示状態が変化イベント
        /// <summary>フォームの表示状態が変化した際のイベント</summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            // Base raises VisibleChanged before the position is saved or moved.
            base.OnVisibleChanged(e);

            // 非表示時
            if (!this.Visible)
            {
                // フォームの位置を保存しておく
                ContAnaSystemCond.GetInstance.FrmConditionviewCond.XPosition = this.Location.X;
                ContAnaSystemCond.GetInstance.FrmConditionviewCond.YPosition = this.Location.Y;

                return;
            }

            // 表示時
            this.Location = new Point(ContAnaSystemCond.GetInstance.FrmConditionviewCond.XPosition
                                      , ContAnaSystemCond.GetInstance.FrmConditionviewCond.YPosition);
        }
        #endregion

        #region 更新したイベント(OnUpdateCondition)
        /// <summary>項目更新クリック時</summary>
        private void OnUpdateCondition(object sender, System.EventArgs e)
        {
            // オーバービューの四角冠を表示解除
            this.FrameContAna.DisplayLayoutCancelCheck(true);

            // 拡大中状態を解除する
            this.FrameContAna.MouseZoomCancelCheck(true);

            // 背景画像を更新する
            this.FrameContAna.ContAnaManager.UpdateProcessCond(true,true);
        }
        #endregion

        #region 対象となる測定プロセス情報セット
        /// <summary>対象となる測定プロセス情報セット</summary>
        public void SetCalcPointInputProcess(CalcPointInputType oCalcPointInput)
        {
            // Null until SetConditionviewPanel runs, so earlier calls are ignored.
            if (moCtlConditionview != null)
            {
                moCtlConditionview.SetCalcPointInputProcess(oCalcPointInput);
            }
        }
        #endregion

        #region OnChangeEnableState イベント
        /// <summary>OnChangeEnableState イベント</summary>
        internal void OnChangeEnableState(object sender, System.EventArgs e)
        {
            // Ignored before a panel is set; the static event is only subscribed by
            // SetConditionviewPanel anyway.
            if (moCtlConditionview != null)
            {
                moCtlConditionview.ChangeControlEnabled(this.FrameContAna);
            }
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
