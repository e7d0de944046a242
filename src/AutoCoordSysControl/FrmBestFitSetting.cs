/*
 * Dialog that edits a BestFitCond by handing all of the work to one CtlElementBestFitCond, docked
 * to fill the form with its thin-out setting turned off. InitData passes the condition to the
 * control, and on OK, ApplyData only asks the control to check its values.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.BestFit;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.AutoCoordSysControl
{
    /// <summary>
    /// ベストフィット条件設定。
    /// </summary>
    internal class FrmBestFitSetting :FormCondSetButtonBase
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        internal FrmBestFitSetting()
            : base()
        {
            // Builds the docked control and the OK, Cancel and Help buttons; the control has no
            // condition until InitData runs.
            InitializeComponent();
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="oBestFitCond">ベストフィット条件。</param>
        internal void InitData(BestFitCond oBestFitCond)
        {
            // This form keeps no reference of its own; editing and display are left to the
            // control.
            ctlElementBestFitCond.InitData(oBestFitCond);
        }

        #region オーバーライド
        /// <summary>
        /// OK押下時のデータ処理、チェック。
        /// </summary>
        protected override void ApplyData()
        {
            // Validation is left entirely to the control; any exception CheckData throws passes
            // out of ApplyData unchanged.
            ctlElementBestFitCond.CheckData();
        }

        /// <summary>
        /// 定数コンポーネント設定。
        /// </summary>
        protected override void DisplayConst()
        {
            //Nothing.
        }

        /// <summary>
        /// データ値コンポーネント設定。
        /// </summary>
        protected override void DisplayValue()
        {
            //Nothing.
        }
        #endregion

        #region デザイナ
        /// <summary>必要なデザイナ変数。</summary>
        private IContainer components = null;
        /// <summary>ベストフィット条件。</summary>
        private CtlElementBestFitCond ctlElementBestFitCond;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlElementBestFitCond = new CtlElementBestFitCond();
            this.SuspendLayout();
            // 
            // ctlElementBestFitCond
            // 
            this.ctlElementBestFitCond.Dock = DockStyle.Fill;
            this.ctlElementBestFitCond.Location = new Point(0, 0);
            this.ctlElementBestFitCond.Name = "ctlElementBestFitCond";
            this.ctlElementBestFitCond.Size = new Size(608, 170);
            this.ctlElementBestFitCond.TabIndex = 0;
            this.ctlElementBestFitCond.ThinOutEnabled = false;
            // 
            // FrmBestFitSetting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButtonVisible = true;
            this.ClientSize = new Size(608, 226);
            this.Controls.Add(this.ctlElementBestFitCond);
            this.HelpButtonVisible = true;
            this.MapId = 1611040100;
            this.Name = "FrmBestFitSetting";
            this.OkButtonVisible = true;
            this.ResKey = "Res_BestFitCond";
            this.Text = "ベストフィット条件設定";
            this.Controls.SetChildIndex(this.ctlElementBestFitCond, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
