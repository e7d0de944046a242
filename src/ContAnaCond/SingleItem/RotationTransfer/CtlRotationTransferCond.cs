/*
 * Edits a rotation-transfer analysis condition: an angle-direction flag, a main-axis adjustment
 * flag and a convergence-judgement angle. InitData binds the three inputs to the condition's
 * check-values. The angle-direction box's CheckedChanged handler keeps the other two inputs
 * enabled only while that box is checked. The designer starts those two disabled, so they stay
 * locked until the box is checked.
 */
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.RotationTransfer
{
    /// <summary>
    /// ユーザーコントロールクラスです。
    /// </summary>
    public partial class CtlRotationTransferCond : UserControl
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CtlRotationTransferCond()
        {
            InitializeComponent();
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 解析条件を設定します。
        /// </summary>
        /// <param name="obj">
        /// 解析条件クラス
        /// </param>
        public void InitData(RotationTransferCond obj)
        {
            // The angle-direction flag is bound first. If this binding changes Checked, the
            // handler runs and sets the enabled state of the other two inputs before they are
            // bound.
            chkAngleDirExecuteFlag.InitData(obj.CheckAngleDirExecuteFlag);
            chkMainAdjustExecuteFlag.InitData(obj.CheckMainAdjustExecuteFlag);
            ctlInputDoubleSettlingJudgeAngle.InitData(obj.CheckJudgeAngle);
        }

        /// <summary>
        /// 「角度方向」チェックボックスがチェックされていれば、
        /// 「主軸調整」チェックボックスと「収束判定角」入力欄を操作可能にします。
        /// </summary>
        private void chkAngleDirExecuteFlag_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checked enables both dependent inputs and unchecked disables both. Their values are
            // left as they are.
            if (chkAngleDirExecuteFlag.Checked)
            {
                chkMainAdjustExecuteFlag.Enabled = true;
               ctlInputDoubleSettlingJudgeAngle.Enabled = true;
            }
            else
            {
                chkMainAdjustExecuteFlag.Enabled = false;
                ctlInputDoubleSettlingJudgeAngle.Enabled = false;
            }
        }

        /// <summary>
        /// 「角度方向」チェックボックスがチェックされているかどうかを返します。
        /// </summary>
        public bool AngleDirCheckBoxChecked
        {
            get
            {
                if (chkAngleDirExecuteFlag.Checked)
                {
                    return true;
                }
                return false;
            }
        }

        #endregion
    }
}
