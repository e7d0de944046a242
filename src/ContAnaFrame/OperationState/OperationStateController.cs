/*
 * Base class for the operation-panel states; its virtual members give the behaviour of ordinary
 * point input. By default the arbitrary-point and element-recall commands write the chosen
 * E_InputType to InputType on the OperationCond of the ContAnaSystemCond singleton. The active
 * process decides whether an element is accepted, and the status bar shows that process's
 * explanation resource key. The cursor may move, and point registration returns false. Each state
 * must supply the three input-panel methods that set which commands are enabled, and the
 * next-point hook does nothing unless overridden.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.OperationState
{
    /// <summary>
    /// オペレーションパネルでコントロール毎のステート制御する。
    /// </summary>
    internal abstract class OperationStateController
    {

        /// <summary>
        /// 任意点が入力されたオペレーションパネルのコントロールのステートを制御する。
        /// 角度ベース点設定モードでは、
        /// ステータスバーにセットしたカーソル原点メッセージがセットされるのを防ぐため、
        /// 角度ベース点設定の入力コントロール以外はDisableにする。
        /// </summary>
        /// <param name="oArbitraryPoint">任意点</param>
        /// <param name="oFrameContAna">フレーム</param>
        internal virtual bool InputArbitraryPoint_RegistCalcPoint(
            IRPoint2d oArbitraryPoint,
            FrameContAna oFrameContAna
            )
        {
            // False means this state registered nothing. The angle-base and cursor-origin states
            // override this to register the point and return true.
            return false;
        }

        /// <summary>
        /// オペレーションパネルの任意点指定のコマンドの表示位置色の制御をする。
        /// メニューアイテムの任意点指定コマンド実行時の表示制御する。
        /// </summary>
        internal virtual void MenuItemInputArbitraryPoint_Execute()
        {
            // The angle-base state writes a different property and the cursor-origin state skips
            // this, so InputType is changed through this default path.
            ContAnaSystemCond.GetInstance.OperationCond.InputType
                = E_InputType.ArbitraryPoint;
        }

        /// <summary>
        /// 角度表示の角度ベース点設定モードか？
        /// </summary>
        internal virtual bool IsAngleBasePointSettingMode
        {
            get
            {
                // OperationStateAngleBasePointSet overrides this to return true.
                return false;
            }
        }

        /// <summary>
        /// カーソル原点設定モードか？
        /// </summary>
        internal virtual bool IsCursorOriginPointSettingMode
        {
            get
            {
                // OperationStateCursorOriginPoint overrides this to return true.
                return false;
            }
        }

        /// <summary>
        /// 要素呼出時の入力要素のチェックをする。
        /// </summary>
        /// <param name="oBaseContAnaProcess">要素基底クラス</param>
        /// <param name="oActiveProcess">アクティブプロセス</param>
        internal virtual bool InputElementRecall_IsElementCheck(
            IContAnaProcessExecute oActiveProcess,
            BaseContAnaProcess oBaseContAnaProcess
            )
        {
            // Whether an element may be recalled is decided by the active process, not by the
            // state.
            return oActiveProcess.IsElementRecall(oBaseContAnaProcess);
        }

        /// <summary>
        /// 要素呼出時の点指定をする。
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <param name="oElementRecall">要素基底クラス</param>
        /// <returns>true:要素呼出成功　false:指定失敗</returns>
        internal virtual bool InputElementRecall_RegistCalcPoint(
            FrameContAna oFrameContAna,
            BaseContAnaProcess oElementRecall
            )
        {
            // Returns false, so element recall counts as failed unless a state overrides this.
            return false;
        }

        /// <summary>
        /// 要素呼出投入コマンド実行処理
        /// </summary>
        internal virtual void InputElementRecall_Execute()
        {
            // Mirrors the arbitrary-point command: the recall choice is stored in the same
            // InputType property.
            ContAnaSystemCond.GetInstance.OperationCond.InputType
                = E_InputType.ElementRecall;
        }

        /// <summary>
        /// ステータスバーに表示するコメントを取得する。
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <returns>コメント</returns>
        internal virtual string DisplayController_DisplayStatusBarComment(FrameContAna oFrameContAna)
        {
            // Reads the key from the frame's current active process, so the text follows whichever
            // process is running.
            return oFrameContAna.ContAnaManager.ActiveProcess.ExplanationResKey;
        }

        /// <summary>
        /// カーソル移動ができるか？
        /// </summary>
        internal virtual bool MoveEnabled
        {
            get
            {
                // The point-setting states override this to false to freeze the cursor.
                return true;
            }
        }
        /// <summary>
        /// コントロールパネルの入力制御のステートを制御する
        /// 初期化処理
        /// </summary>
        /// <param name="oCtlInputPanel">入力制御パネル</param>
        internal abstract void CtlInputPanel_ChangeEnableEnableState(
            CtlInputPanel oCtlInputPanel
            );

        /// <summary>
        /// コントロールパネルの入力制御のステートを制御する
        /// </summary>
        /// <param name="oCtlInputPanel">入力制御パネル</param>
        internal abstract void CtlInputPanel_EnableInputCommand(
            CtlInputPanel oCtlInputPanel
            );

        /// <summary>
        /// コントロールパネルの入力制御のステートを制御する
        /// OnNextPointInput用
        /// </summary>
        /// <param name="oCtlInputPanel">入力制御パネル</param>
        internal abstract E_InputType CtlInputPanel_EnableCommandNextPointInput(
            CtlInputPanel oCtlInputPanel
            );

        /// <summary>
        /// 次点投入時にモードチェンジを行う
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <param name="oActiveProcess">投入方法</param>
        internal virtual void CtlInputPanel_OnNextPointInput(
            FrameContAna oFrameContAna,
            IContAnaProcessCalcPointInput oActiveProcess
            )
        {
        }
    }
}
