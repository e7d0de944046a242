/*
 * Hosts the process page and the manual page in one panel and shows one of them at a time, chosen
 * by the manager's IsAvailableManual. InitSettings stores the frame and initializes only the shown
 * page; two flags record which page has been initialized, so ChangeDisplayMode can initialize the
 * other page the first time it is shown before forwarding the mode change to it. Visual style and
 * icon size go to both pages, while custom-page updates go only to the process page.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document.Panel;
using System.ComponentModel;
using System.Windows.Forms;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel
{
    /// <summary>
    /// コンテンツ外観解析：外観解析パネル
    /// </summary>
    public class CtlProcessPanel : UserControl, IVisualStyle
    {
        /// <summary>
        /// プロセスページ/手動ページ
        /// </summary>
        private enum E_PageType : int 
        {
            /// <summary>
            /// ProcessPage is also what VisiblePageSetting's default branch shows.
            /// </summary>
            ProcessPage,
            ManualPage,
        }

        #region メンバフィールド

         /// <summary>
        /// 外観解析フレーム
        /// </summary>
        private FrameContAna moFrameContAna;

        private IContainer components;
        private CtlProcessPage ctlProcessPage;
        private CtlManualPage ctlManualPage;
        /// <summary>
        /// Each flag is true once its page has received InitSettings for the current frame.
        /// </summary>
        private bool mbProcessPageInit;
        private bool mbManualPageInit;
        
        #endregion

        #region 初期化関数

        /// <summary>
        /// 外観解析：外観解析パネル
        /// </summary>
        public CtlProcessPanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 初期化設定
        /// </summary>
        /// <param name="obj">ディスプレイ フレーム </param>
        public void InitSettings(FrameContAna obj)
        {
            this.moFrameContAna = obj;

            // Only the page that is shown gets InitSettings here; the other page gets it when it
            // is next shown.
            if (this.moFrameContAna.ContAnaManager.IsAvailableManual)
            {
                // 手動ページを表示する。
                this.VisiblePageSetting(E_PageType.ManualPage);

                this.ctlManualPage.InitSettings(this.moFrameContAna);
                this.mbManualPageInit = true;
                // Clearing the other flag means that after InitSettings with a new frame the
                // hidden page is initialized again, with that frame, when it is next shown.
                this.mbProcessPageInit = false;
            }
            else
            {
                // 処理ページを表示する。
                this.VisiblePageSetting(E_PageType.ProcessPage);

                this.ctlProcessPage.InitSettings(this.moFrameContAna);
                this.mbProcessPageInit = true;
                this.mbManualPageInit = false;
            }
        }

        /// <summary>
        /// 表示モード変更時
        /// </summary>
        public void ChangeDisplayMode()
        {
            if (this.moFrameContAna.ContAnaManager.IsAvailableManual)
            {
                // 手動ページを表示する。
                this.VisiblePageSetting(E_PageType.ManualPage);

                // For example, a panel first shown in manual mode initializes the process page
                // here the first time manual input becomes unavailable.
                if (!this.mbManualPageInit)
                {
                    this.ctlManualPage.InitSettings(this.moFrameContAna);
                    this.mbManualPageInit = true;
                }

                this.ctlManualPage.ChangeDisplayMode();
            }
            else
            {
                // 処理ページを表示する。
                this.VisiblePageSetting(E_PageType.ProcessPage);

                if (!this.mbProcessPageInit)
                {
                    this.ctlProcessPage.InitSettings(this.moFrameContAna);
                    this.mbProcessPageInit = true;
                }

                this.ctlProcessPage.ChangeDisplayMode();
            }

        #endregion
        }

        #region ページ切替え類
        /// <summary>
        /// ページ表示の切替え
        /// </summary>
        /// <param name="eType"></param>
        private void VisiblePageSetting(E_PageType eType)
        {
            switch (eType)
            {
                case E_PageType.ManualPage:
                    ctlProcessPage.Visible = false;
                    ctlManualPage.Visible = true;
                    break;
                // Any value other than ManualPage shows the process page.
                default:
                    ctlProcessPage.Visible = true;
                    ctlManualPage.Visible = false;
                    break;
            }
        }
        #endregion

        #region IVisualStyleメンバ
        public void SetVisualStyle(C1.Win.C1Command.VisualStyle eStyle)
        {
            // Both pages get the style, including the hidden one, so switching pages keeps a
            // consistent look.
            ctlProcessPage.SetVisualStyle(eStyle);
            ctlManualPage.SetVisualStyle(eStyle);
        }
        #endregion

        #region public void UpdateCustomPage()
        /// <summary>
        /// ユーザー定義処理候補の更新
        /// </summary>
        public void UpdateCustomPage()
        {
            // The manual page has no custom candidates, so only the process page is refreshed.
            ctlProcessPage.UpdateCustomPage();
        }
        #endregion

        #region public void ChangeIconSize(int iIconSize)
        /// <summary>
        /// アイコンサイズ変更
        /// </summary>
        /// <param name="iIconSize">アイコンサイズ</param>
        public void ChangeIconSize(int iIconSize)
        {
            // The process page also forwards the size to the frame control, so only one call needs
            // to reach the frame.
            ctlProcessPage.ChangeIconSize(iIconSize);
            ctlManualPage.ChangeIconSize(iIconSize);
        }
        #endregion

        #region コンポーネント デザイナ
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both pages are docked to fill the same area; only their Visible flags decide which one
        /// is seen.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlProcessPage = new CtlProcessPage();
            this.ctlManualPage = new CtlManualPage();
            this.SuspendLayout();
            // 
            // ctlProcessPage
            // 
            this.ctlProcessPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlProcessPage.Location = new System.Drawing.Point(0, 0);
            this.ctlProcessPage.Name = "ctlProcessPage";
            this.ctlProcessPage.Size = new System.Drawing.Size(150, 394);
            this.ctlProcessPage.TabIndex = 1;
            // 
            // ctlManualPage
            // 
            this.ctlManualPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlManualPage.Location = new System.Drawing.Point(0, 0);
            this.ctlManualPage.Name = "ctlManualPage";
            this.ctlManualPage.Size = new System.Drawing.Size(150, 394);
            this.ctlManualPage.TabIndex = 2;
            // 
            // CtlProcessPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlProcessPage);
            this.Controls.Add(this.ctlManualPage);
            this.Name = "CtlProcessPanel";
            this.Size = new System.Drawing.Size(150, 394);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
