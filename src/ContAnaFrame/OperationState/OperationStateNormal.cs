/*
 * The ordinary point-input state. It overrides only the three input-panel methods and takes all
 * other behaviour from the base class, such as InputType updates, recall checks by the active
 * process and free cursor movement.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.OperationState
{
    /// <summary>
    /// ノーマルオペレーションクラス
    /// </summary>
    internal class OperationStateNormal : OperationStateController
    {
        internal OperationStateNormal()
        {

        }

        /// <summary>
        /// コントロールパネルの入力制御のステートを制御する
        /// 初期化処理
        /// </summary>
        /// <param name="oCtlInputPanel">入力制御パネル</param>
        internal override void CtlInputPanel_ChangeEnableEnableState(
            CtlInputPanel oCtlInputPanel
            )
        {
            oCtlInputPanel.ChangeEnableStateCalcPointInputMode();
        }

        /// <summary>
        /// コントロールパネルの入力制御のステートを制御する
        /// </summary>
        /// <param name="oCtlInputPanel">入力制御パネル</param>
        internal override void CtlInputPanel_EnableInputCommand(
            CtlInputPanel oCtlInputPanel
            )
        {
            oCtlInputPanel.EnableInputCommandCalcPointInput();
        }

        /// <summary>
        /// コントロールパネルの入力制御のステートを制御する
        /// OnNextPointInput用
        /// </summary>
        /// <param name="oCtlInputPanel">入力制御パネル</param>
        internal override CalcPointInput.E_InputType CtlInputPanel_EnableCommandNextPointInput(
            CtlInputPanel oCtlInputPanel
            )
        {
            // Unlike the two setting states, the next-point path calls a separate panel method,
            // EnableInputCommandNextCalcPointInput, rather than the one used for ordinary
            // enabling.
            return oCtlInputPanel.EnableInputCommandNextCalcPointInput();
        }
    }
}
