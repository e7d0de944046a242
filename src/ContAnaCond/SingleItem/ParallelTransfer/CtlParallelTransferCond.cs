/*
 * Group-boxed panel for parallel-transfer settings: X and Z direction checkboxes, a center-adjust
 * checkbox and a settling judge length input. InitData binds all four to a condition object. The
 * shared handler, which the designer wires to both direction checkboxes, enables center adjust and
 * judge length only while at least one direction is checked.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ParallelTransfer
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 平行移動条件コントロールクラスです
    /// </summary>
    public partial class CtlParallelTransferCond : UserControl
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CtlParallelTransferCond()
        {
            // Creates the controls and attaches the direction checkboxes' CheckedChanged handler.
            this.InitializeComponent();
        }

        /// <summary>
        /// 「X方向」「Z方向」チェックボックスのどちらかがチェックされているかどうか
        /// </summary>
        public bool XDirZDirCheckBoxChecked
        {
            // X off and Z on gives true. Both off gives false.
            get { return this.chkXDirExecuteFlag.Checked || this.chkZDirExecuteFlag.Checked; }
        }

        /// <summary>
        /// 解析条件を設定します。
        /// </summary>
        /// <param name="obj">平行移動条件</param>
        public void InitData(ParallelTransferCond obj)
        {
            // Each control is bound to its check value first, so the state computed below reflects
            // the loaded flags.
            this.chkXDirExecuteFlag.InitData(obj.CheckXDirExecuteFlag);
            this.chkZDirExecuteFlag.InitData(obj.CheckZDirExecuteFlag);
            this.chkCenterAdjustExecuteFlag.InitData(obj.CheckCenterAdjustExecuteFlag);
            this.ctlInputDoubleSettlingJudgeLength.InitData(obj.CheckJudgeLength);
            // Called directly so the enabled states match the loaded data without waiting for a
            // user click on a direction box.
            this.chkDirExecuteFlag_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 「X方向」「Z方向」のどちらかがチェックされていれば、
        /// 「中心補正」と「収束判定長さ」を操作可能にします。
        /// </summary>
        private void chkDirExecuteFlag_CheckedChanged(object sender, EventArgs e)
        {
            // Both dependent controls read the same combined flag, so they are always enabled or
            // disabled together. Center adjust does not raise this handler itself.
            this.chkCenterAdjustExecuteFlag.Enabled = this.XDirZDirCheckBoxChecked;
            this.ctlInputDoubleSettlingJudgeLength.Enabled = this.XDirZDirCheckBoxChecked;
        }
    }
}
