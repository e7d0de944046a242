/*
 * Binds one FirstItemCond to a check box and two exponential inputs. InitData stores the
 * condition, copies its Effective flag to the check box, gives the cone constant and radius items
 * to the inputs, and then sets whether they are enabled. After that, each toggle of the check box
 * writes Effective back into that same shared object and recomputes the enabled state.
 */
namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FirstItem
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 第１要素条件コントロール
    /// </summary>
    public partial class CtlFirstItemCond : UserControl
    {
        /// <summary>
        /// 第１要素条件設定情報
        /// </summary>
        private FirstItemCond moFirstItem = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtlFirstItemCond()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 内容初期化
        /// </summary>
        /// <param name="obj">検査条件情報</param>
        public void InitData(FirstItemCond obj)
        {
            // Stored before Checked is set, because setting Checked can raise CheckedChanged, and
            // that handler writes through this field.
            this.moFirstItem = obj;
            this.chkEffective.Checked = this.moFirstItem.Effective;

            this.ctlKCircularConeConst.InitData(this.moFirstItem.CheckCircularConeConst);
            this.ctlRRadius.InitData(this.moFirstItem.CheckRadius);

            // Called directly because CheckedChanged fires only when the value changes, so
            // otherwise the inputs could keep a stale enabled state.
            this.EnableSetting();
        }

        /// <summary>
        /// チェックチェンジイベント
        /// </summary>
        /// <param name="sender">送り主</param>
        /// <param name="e">イベント</param>
        private void chkEffective_CheckedChanged(object sender, EventArgs e)
        {
            // Needs InitData to have run first, since it writes into the stored condition.
            this.moFirstItem.Effective = this.chkEffective.Checked;

            this.EnableSetting();
        }

        /// <summary>
        /// Enable設定
        /// </summary>
        private void EnableSetting()
        {
            if (this.chkEffective.Checked)
            {
                this.ctlKCircularConeConst.Enabled = true;
                this.ctlRRadius.Enabled = true;

                return;
            }

            this.ctlKCircularConeConst.Enabled = false;
            this.ctlRRadius.Enabled = false;
        }
    }
}
