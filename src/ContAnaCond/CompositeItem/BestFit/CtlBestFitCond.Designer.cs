using System.Windows.Forms;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.BestFit
{
    /// <summary>
    /// ベストフィットCondUI
    /// </summary>
    public partial class CtlBestFitCond : Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.CondPanelBase
    {
        #region - Fields -

        /// <summary>
        /// 画面初期化用コンテナ
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion - Fields -

        #region - Constructor -

        /// <summary>
        /// ベストフィットCondUIのクラスの新しいインスタンスを初期化します。
        /// </summary>
        public CtlBestFitCond()
        {
            InitializeComponent();
        }

        #endregion - Constructor -

        #region - Public Method -

        /// <summary>
        /// UIデータ初期化処理
        /// </summary>
        /// <param name="obj">BestFitCondデータクラス</param>
        public void InitData(BestFitCond obj)
        {
            ctlElementBestFitCond1.InitData(obj);
        }

        #endregion - Public Method -

        #region - Public Override Method -

        /// <summary>
        /// 親画面からの反映指示時処理
        /// </summary>
        public override void ApplyData()
        {
            base.ApplyData();
            //UIデータをBestFitCondへチェック入れながら反映
            ctlElementBestFitCond1.CheckData();
        }

        #endregion - Public Override Method -

        #region - Protected Override Method -

        /// <summary>
        /// 画面破棄
        /// </summary>
        /// <param name="disposing">Boolean</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion - Protected Override Method -

        #region - Component Designer generated code -

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlElementBestFitCond1 = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.BestFit.CtlElementBestFitCond();
            this.SuspendLayout();
            // 
            // ctlElementBestFitCond1
            // 
            this.ctlElementBestFitCond1.Location = new System.Drawing.Point(4, 4);
            this.ctlElementBestFitCond1.Name = "ctlElementBestFitCond1";
            this.ctlElementBestFitCond1.Size = new System.Drawing.Size(618, 174);
            this.ctlElementBestFitCond1.TabIndex = 0;
            // 
            // CtlBestFitCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlElementBestFitCond1);
            this.Name = "CtlBestFitCond";
            this.Size = new System.Drawing.Size(625, 181);
            this.ResumeLayout(false);

        }

        #endregion - Component Designer generated code -

        private CtlElementBestFitCond ctlElementBestFitCond1;
    }
}
