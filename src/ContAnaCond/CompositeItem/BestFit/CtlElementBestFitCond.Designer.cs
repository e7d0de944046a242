using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.EffectiveRange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ParallelTransfer;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.RotationTransfer;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ThinOut;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.Conditionview;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.BestFit
{
    /// <summary>
    /// ベストフィット要素Cond
    /// </summary>
    public partial class CtlElementBestFitCond : CtlConditionview
    {
        #region - Fields -

        /// <summary>
        /// 画面初期化用コンテナ
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion - Fields -

        #region - Constructor -

        /// <summary>
        /// ベストフィット要素Condのクラスの新しいインスタンスを初期化します。
        /// </summary>
        public CtlElementBestFitCond()
        {
            InitializeComponent();
        }

        #endregion - Constructor -

        #region - Public Properties -

        /// <summary>
        /// 間引きコントロールのEnabledプロパティ
        /// </summary>
        [System.ComponentModel.Category("TimsProperty")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("間引きコントロールのEnabledプロパティを指定します")]
        public bool ThinOutEnabled
        {
            get
            {
                return this.ctlThinOutCond.Enabled;
            }
            set
            {
                this.ctlThinOutCond.Enabled = value;
            }
        }

        #endregion - Public Properties -

        #region - Public Method -

        /// <summary>
        /// UIデータ初期化処理
        /// </summary>
        /// <param name="obj">BestFitCondデータクラス</param>
        public void InitData(BestFitCond obj)
        {
            //平行移動Condへ設定data初期化用data代入
            ctlParallelTransferCond.InitData(obj.ParallelTransferCond);
            //回転移動Condへ設定data初期化用data代入
            ctlRotationTransferCond.InitData(obj.RotationTransferCond);
            //間引きCondへ設定data初期化用data代入
            ctlThinOutCond.InitData(obj.ThinOutCond);
            //有効範囲Condへ設定data代入
            ctlEffectiveRangeCond.InitData(obj.EffectiveRangeCond);
        }

        /// <summary>
        /// データのチェック、反映処理
        /// </summary>
        public void CheckData()
        {
            if (ctlParallelTransferCond.XDirZDirCheckBoxChecked == false && ctlRotationTransferCond.AngleDirCheckBoxChecked == false)
            {
                //X、Z方向、角度のいずれかは、チェックを付けて下さい。
                throw new TimsErrorException("E0118903");
            }
        }

        #endregion - Public Method -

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
            this.ctlParallelTransferCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ParallelTransfer.CtlParallelTransferCond();
            this.ctlRotationTransferCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.RotationTransfer.CtlRotationTransferCond();
            this.ctlThinOutCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ThinOut.CtlThinOutCond();
            this.ctlEffectiveRangeCond = new Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.EffectiveRange.CtlEffectiveRangeCond();
            this.SuspendLayout();
            // 
            // ctlParallelTransferCond
            // 
            this.ctlParallelTransferCond.Location = new System.Drawing.Point(3, 3);
            this.ctlParallelTransferCond.Name = "ctlParallelTransferCond";
            this.ctlParallelTransferCond.Size = new System.Drawing.Size(180, 162);
            this.ctlParallelTransferCond.TabIndex = 1;
            // 
            // ctlRotationTransferCond
            // 
            this.ctlRotationTransferCond.Location = new System.Drawing.Point(189, 3);
            this.ctlRotationTransferCond.Name = "ctlRotationTransferCond";
            this.ctlRotationTransferCond.Size = new System.Drawing.Size(180, 162);
            this.ctlRotationTransferCond.TabIndex = 2;
            // 
            // ctlThinOutCond
            // 
            this.ctlThinOutCond.Location = new System.Drawing.Point(375, 3);
            this.ctlThinOutCond.Name = "ctlThinOutCond";
            this.ctlThinOutCond.Size = new System.Drawing.Size(229, 98);
            this.ctlThinOutCond.TabIndex = 3;
            // 
            // ctlEffectiveRangeCond
            // 
            this.ctlEffectiveRangeCond.Location = new System.Drawing.Point(375, 131);
            this.ctlEffectiveRangeCond.Name = "ctlEffectiveRangeCond";
            this.ctlEffectiveRangeCond.Size = new System.Drawing.Size(130, 34);
            this.ctlEffectiveRangeCond.TabIndex = 4;
            this.ctlEffectiveRangeCond.TabStop = false;
            // 
            // CtlElementBestFitCond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctlEffectiveRangeCond);
            this.Controls.Add(this.ctlThinOutCond);
            this.Controls.Add(this.ctlRotationTransferCond);
            this.Controls.Add(this.ctlParallelTransferCond);
            this.Name = "CtlElementBestFitCond";
            this.Size = new System.Drawing.Size(618, 174);
            this.ResumeLayout(false);

        }

        #endregion - Component Designer generated code -
        private CtlParallelTransferCond ctlParallelTransferCond;
        private CtlRotationTransferCond ctlRotationTransferCond;
        private CtlThinOutCond ctlThinOutCond;
        private CtlEffectiveRangeCond ctlEffectiveRangeCond;


    }
}
