/*
 * Base class for fixed-size dialogs with OK, Cancel and a Help button that starts hidden, placed
 * in a strip along the bottom. OK calls ApplyData and closes with DialogResult.OK only when it
 * returns true. A TimsException thrown by ApplyData is shown as a message and the form stays open.
 * Cancel calls CancelData and closes with DialogResult.Cancel only when it returns true. Button
 * captions and the title are looked up through the resource manager.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CondForm
{
    /// <summary>
    /// OK・キャンセル・ヘルプボタン付きの条件設定フォームの基底クラスです。
    /// 継承先の ApplyData / CancelData が true を返した時だけフォームを閉じます。
    /// </summary>
    public class ContAnaFormCondSetButtonBase : Form
    {
        #region メンバ変数

        /// <summary>OKボタン</summary>
        private readonly Button mbtnOk = new Button();

        /// <summary>キャンセルボタン</summary>
        private readonly Button mbtnCancel = new Button();

        /// <summary>ヘルプボタン</summary>
        private readonly Button mbtnHelp = new Button();

        /// <summary>フォームタイトルのリソースキー</summary>
        private string msResKey;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ContAnaFormCondSetButtonBase()
        {
            this.SuspendLayout();
            FlowLayoutPanel lpnlButtons = new FlowLayoutPanel();
            lpnlButtons.Dock = DockStyle.Bottom;
            lpnlButtons.FlowDirection = FlowDirection.RightToLeft;
            lpnlButtons.Height = 34;
            this.mbtnHelp.Text = ResManager.GetString("Res_Help");
            this.mbtnHelp.Visible = false;
            // Help raises the standard help event at the current mouse position.
            this.mbtnHelp.Click += (sender, e) => this.OnHelpRequested(new HelpEventArgs(MousePosition));
            this.mbtnCancel.Text = ResManager.GetString("Res_Cancel");
            this.mbtnCancel.Click += this.btnCancel_Click;
            this.mbtnOk.Text = ResManager.GetString("Res_OK");
            this.mbtnOk.Click += this.btnOk_Click;
            // With right-to-left flow the first control added sits at the far right, so the
            // buttons read OK, Cancel, Help from left to right.
            lpnlButtons.Controls.AddRange(new Control[] { this.mbtnHelp, this.mbtnCancel, this.mbtnOk });
            this.Controls.Add(lpnlButtons);
            // Pressing Enter triggers OK through the same click handler, so ApplyData still
            // decides whether the form closes.
            this.AcceptButton = this.mbtnOk;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ヘルプボタンの表示有無
        /// </summary>
        public bool HelpButtonVisible
        {
            get { return this.mbtnHelp.Visible; }
            set { this.mbtnHelp.Visible = value; }
        }

        /// <summary>
        /// ヘルプのマップID
        /// </summary>
        public int MapId { get; set; }

        /// <summary>
        /// フォームタイトルのリソースキー。設定するとタイトルを読み込む
        /// </summary>
        [Category("MultiLanguage")]
        public string ResKey
        {
            get { return this.msResKey; }
            set
            {
                this.msResKey = value;
                // The title text is resolved at once from the new key.
                this.Text = ResManager.GetString(value);
            }
        }

        #endregion

        #region OK・キャンセル

        /// <summary>
        /// OKボタン押下時の値反映。false を返すか TimsException を投げるとフォームを閉じない
        /// </summary>
        protected virtual bool ApplyData()
        {
            // The default returns true, so a subclass that does not override it closes on OK at
            // once.
            return true;
        }

        /// <summary>
        /// キャンセルボタン押下時の処理。false を返すとフォームを閉じない
        /// </summary>
        protected virtual bool CancelData()
        {
            return true;
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // A false result returns before DialogResult is set, which leaves the form open
                // with the user's input in place.
                if (!this.ApplyData())
                {
                    return;
                }
            }
            catch (TimsException ex)
            {
                // 入力チェックのエラーを表示し、フォームは閉じない
                ex.ShowMessage();
                return;
            }
            // On a modal form, setting DialogResult already ends ShowDialog; Close also covers a
            // form shown without ShowDialog.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only the OK path catches TimsException. An exception thrown by CancelData passes out
            // of this click handler.
            if (this.CancelData())
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        #endregion
    }
}
