/*
 * Edits a thinning condition: a checkbox says whether to thin out, and the point-count input is
 * enabled only while it is checked. InitData binds both inputs to the condition object's check
 * values.
 */
using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ThinOut
{
    public partial class CtlThinOutCond : UserControl
    {
        // コンストラクタ
        public CtlThinOutCond()
        {
            // Creates the child controls and wires the checkbox handler, so it must run before
            // InitData touches them.
            InitializeComponent();
        }

        /// <summary>
        /// データ初期化
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        public void InitData(ThinOutCond obj)
        {
            this.chkThinOut.InitData(obj.CheckExecuteFlag);
            this.ctlInputIntThinOutCount.InitData(obj.CheckThinOutCount);
        }

        // チェックボックスが変更されたイベント
        private void chkThinOut_CheckedChanged(object sender, EventArgs e)
        {
            // チェックボックスが選択状態の場合
            if (this.chkThinOut.Checked)
            {
                this.ctlInputIntThinOutCount.Enabled = true;
                return;
            }
            // Unchecked disables the count input, which is also its designer default.
            this.ctlInputIntThinOutCount.Enabled = false;
        }
    }
}
