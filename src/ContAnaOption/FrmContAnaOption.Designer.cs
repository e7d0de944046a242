using System.Reflection;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOption
{
	partial class FrmContAnaOption : global::Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.SlideTreeView.FrmSlideTreeView
	{
         /// <summary>Log</summary>
       [System.NonSerialized] private static readonly Brasanor.Selrazo.Tims.Log.TimsLogger moTimsLog
                                      = Brasanor.Selrazo.Tims.Log.TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region m emにて自動生成されたコード

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
		/// 設計に必要なコンストラクタです。
		/// </summary>
		public FrmContAnaOption()
		{
			InitializeComponent();
        }


        /// <summary>
        /// データ初期化
        /// </summary>
        /// <param name="oCond">条件</param>
        /// <param name="oSystemCond">システム条件</param>
        public void InitData(ContAnaOptionCond oCond, ContAnaOptionSystemCond oSystemCond)
        {
            this.moCond      = oCond;
            this.moSystemCond = oSystemCond;
            this.MapId       = 0;
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="oCond">条件</param>
        /// <param name="oSystemCond">システム条件</param>
        public void GetData(ContAnaOptionCond oCond, ContAnaOptionSystemCond oSystemCond)
        {
            oCond.Copy(this.moCond);
            oSystemCond.Copy(this.moSystemCond);
            moTimsLog.Debug("GrooveCalcType:" + moSystemCond.LeadAngleProjectionOptionCond.GrooveCalcType);
        }
        /// <summary>
        /// 条件画面用ツリー作成
        /// </summary>
        /// <param name="list">ツリー</param>
        protected override void MakeCondTreeNode(global::Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.CondTreeNodeList list)
        {
            if (this.moCond != null)
            {
                moCond.CondTreeNode(list, this);
                moSystemCond.CondTreeNode(list, this);

                 //全部展開
                foreach (global::Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm.CondTreeNode node in list.List)
                {
                    node.Expand();
                }
            }
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region メンバ変数

        /// <summary>条件</summary>
        private ContAnaOptionCond moCond;
        /// <summary>システム条件</summary>
        private ContAnaOptionSystemCond moSystemCond;

        #endregion
        
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmContAnaOption
            // 
            this.CancelButtonVisible = true;
            this.ClientSize = new System.Drawing.Size(594, 424);
            this.HelpButtonVisible = true;
            this.MainPanelMinSize = 400;
            this.Name = "FrmContAnaOption";
            this.OkButtonVisible = true;
            this.ResKey = "Res_ContAna_OptionSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "********";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
