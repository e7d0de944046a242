using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.CondForm
{
    /// <summary>
    /// OK・キャンセル・ヘルプボタン付き条件設定画面基底クラス（ApplyData/CancelData が閉じるかを返す）
    /// </summary>
    public class ContAnaFormCondSetButtonBase : Form, IMLangComponent
    {
        #region メンバ変数

        /// <summary>OKボタン</summary>
        private readonly MLangButton moOk = new MLangButton { ResKey = "Res_OK", AutoSize = true };

        /// <summary>キャンセルボタン</summary>
        private readonly MLangButton moCancel = new MLangButton { ResKey = "Res_Cancel", AutoSize = true };

        /// <summary>ヘルプボタン</summary>
        private readonly MLangButton moHelp = new MLangButton { ResKey = "Res_Help", AutoSize = true, Visible = false };

        /// <summary>タイトルのリソースキー</summary>
        private string msResKey;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ（ボタンを下端に並べる）
        /// </summary>
        public ContAnaFormCondSetButtonBase()
        {
            FlowLayoutPanel loButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            loButtons.Controls.AddRange(new Control[] { this.moHelp, this.moCancel, this.moOk });
            this.Controls.Add(loButtons);
            this.AcceptButton = this.moOk;
            this.CancelButton = this.moCancel;
            this.moOk.Click += (o, e) => this.PerformOk();
            this.moCancel.Click += (o, e) => this.PerformCancel();
            this.moHelp.Click += (o, e) => this.OnHelpRequested(new HelpEventArgs(Control.MousePosition));
        }

        #endregion

        #region プロパティ

        /// <summary>ヘルプのマップID</summary>
        public int MapId { get; set; }

        /// <summary>ヘルプボタン表示</summary>
        public bool HelpButtonVisible
        {
            get { return this.moHelp.Visible; }
            set { this.moHelp.Visible = value; }
        }

        /// <summary>タイトルのリソースキー</summary>
        public string ResKey
        {
            get { return this.msResKey; }
            set { this.msResKey = value; this.LoadResource(); }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// タイトルをリソースキーの文字列にする
        /// </summary>
        public virtual void LoadResource()
        {
            if (!string.IsNullOrEmpty(this.msResKey))
            {
                this.Text = ResManager.GetString(this.msResKey);
            }
        }

        /// <summary>
        /// 設定を反映する（false なら画面を閉じない）
        /// </summary>
        protected virtual bool ApplyData()
        {
            return true;
        }

        /// <summary>
        /// 設定を破棄する（false なら画面を閉じない）
        /// </summary>
        protected virtual bool CancelData()
        {
            return true;
        }

        /// <summary>
        /// OK：反映できたときだけ OK で閉じる。エラーは表示して画面に留まる
        /// </summary>
        private void PerformOk()
        {
            try
            {
                if (!this.ApplyData())
                {
                    return;
                }
            }
            catch (TimsException ex)
            {
                ex.ShowMessage();
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセル：破棄できたときだけ Cancel で閉じる
        /// </summary>
        private void PerformCancel()
        {
            if (this.CancelData())
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        #endregion
    }
}
