/*
 * Shows the abnormal-point removal settings: a checkbox and an integer effective-data-range input,
 * both filled from an AbnormalRemoveCond by InitData. The range input is created disabled, and the
 * CheckedChanged handler enables it only while the checkbox is checked.
 */
using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AbnormalRemove
{
    /// <summary>
    /// 異常点除去設定のクラス
    /// </summary>
    public partial class CtlAbnormalRemoveCond : System.Windows.Forms.UserControl
    {
        public CtlAbnormalRemoveCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// データ初期化処理
        /// </summary>
        /// <param name="obj">異常点除去設定クラス</param>
        public void InitData(AbnormalRemoveCond obj)
        {
            this.chkDoAbnormalRemove.InitData(obj.CheckAbnormalRemoveFlag);
            this.ctlCheckIntEffectiveDataRange.InitData(obj.CheckEffectiveDataRange);
        }

        /// <summary>
        /// 異常点除去するのチェックボックス変更イベント時制御処理
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void chkDoAbnormalRemove_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every change of the check state, so the range input follows the checkbox
            // both when it is checked and when it is unchecked.
            if (this.chkDoAbnormalRemove.Checked)
            {
                this.ctlCheckIntEffectiveDataRange.Enabled = true;
            }
            else
            {
                this.ctlCheckIntEffectiveDataRange.Enabled = false;
            }
        }
    }
}
