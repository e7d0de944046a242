/*
 * Shows the automatic calculation-range expansion settings: a checkbox and an integer
 * effective-data-range input, both loaded from an AutoExpansionCond by InitData. The range input
 * starts disabled, and the CheckedChanged handler enables it only while the checkbox is checked.
 */
using System;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.AutoExpansion
{
    /// <summary>
    /// 計算範囲自動拡大のクラス
    /// </summary>
    public partial class CtlAutoExpansionCond : System.Windows.Forms.UserControl
    {
        public CtlAutoExpansionCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// データ初期化処理
        /// </summary>
        /// <param name="obj">計算範囲自動拡大クラス</param>
        public void InitData(AutoExpansionCond obj)
        {
            this.chkDoAutoExpansion.InitData(obj.CheckAutoExpansionFlag);
            this.ctlCheckIntEffectiveDataRange.InitData(obj.CheckEffectiveDataRange);
        }

        /// <summary>
        /// 計算範囲自動拡大するのチェックボックス変更イベント時制御処理
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void chkDoAutoExpansion_CheckedChanged(object sender, EventArgs e)
        {
            // Both branches are needed: unchecking disables the range input again, so it does not
            // stay editable after an earlier check.
            if (this.chkDoAutoExpansion.Checked)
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
