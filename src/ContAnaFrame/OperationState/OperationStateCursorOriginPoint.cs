/*
 * Implements the mode that sets the cursor origin point. An arbitrary point is registered with the
 * CursorOriginPointManager; the status bar and coordinate readouts then switch to delta display,
 * and the grid layer and frame are redrawn. Element recall is refused, and the menu and recall
 * commands leave OperationCond untouched. Cursor movement is off, the input panel gets its
 * cursor-origin commands, and the next-point hook is the base no-op.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.OperationState
{
    /// <summary>
    /// カーソル原点設定クラス
    /// </summary>
    internal class OperationStateCursorOriginPoint : OperationStateController
    {
       

        internal OperationStateCursorOriginPoint()
        {

        }

        /// <summary>
        /// 入力した任意点を登録する。
        /// カーソル原点設定モードでは、ステータスバーの表示を変更する必要がある。
        /// </summary>
        /// <param name="oArbitraryPoint">任意点</param>
        /// <param name="oFrameContAna">フレーム</param>
        internal override bool InputArbitraryPoint_RegistCalcPoint(
            IRPoint2d oArbitraryPoint,
            FrameContAna oFrameContAna
            )
        {
            // Registering first means the display changes below run only after the new origin has
            // been stored.
            oFrameContAna.ContAnaManager.CursorOriginPointManager.RegistCursorOriginPoint(
                oArbitraryPoint,
                oFrameContAna
                );

            oFrameContAna.ChangeStatusBarDeltaDisplay();
            oFrameContAna.ChangeCoordPointDeltaDisplay();
            // Only the grid layer is flagged for redraw, and FrameContAnaDisplayFrame then
            // refreshes the frame.
            oFrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.GridLayer);
            oFrameContAna.FrameContAnaDisplayFrame();

            // True reports the point as handled.
            return true;
        }

        /// <summary>
        /// オペレーションパネルの任意点指定のコマンドの表示位置色の制御をする。
        /// メニューアイテムの任意点指定コマンド実行時の表示制御する。
        /// </summary>
        internal override void MenuItemInputArbitraryPoint_Execute()
        {
            // なにもしない
        }

        /// <summary>
        /// カーソル原点設定モードかどうか
        /// </summary>
        internal override bool IsCursorOriginPointSettingMode
        {
            get
            {
                // IsAngleBasePointSettingMode keeps its base value of false, so only this one of
                // the two setting flags is true in this state.
                return true;
            }
        }

        /// <summary>
        /// 要素呼出時の入力要素のチェックをする。
        /// </summary>
        /// <param name="oBaseContAnaProcess">要素基底クラス</param>
        /// <param name="oActiveProcess">アクティブプロセス</param>
        internal override bool InputElementRecall_IsElementCheck(
            IContAnaProcessExecute oActiveProcess,
            BaseContAnaProcess oBaseContAnaProcess
            )
        {
            // Every recalled element is rejected, so element recall cannot set the origin.
            return false;
        }

        /// <summary>
        /// 要素投入時の登録処理（なにもしない）。
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <param name="oElementRecall">要素</param>
        /// <returns>要素呼び出しの成否</returns>
        internal override bool InputElementRecall_RegistCalcPoint(
            FrameContAna oFrameContAna,
            BaseContAnaProcess oElementRecall
            )
        {
            // Returns true without registering anything, so any call that reaches this reports
            // success rather than failure.
            return true;
        }

        /// <summary>
        /// 要素呼出投入コマンド実行処理
        /// </summary>
        internal override void InputElementRecall_Execute()
        {
            // なにもしない
        }

        /// <summary>
        /// ステータスバーに表示するコメントを取得する。
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <returns>コメント</returns>
        internal override string DisplayController_DisplayStatusBarComment(FrameContAna oFrameContAna)
        {
            // A fixed resource key replaces the active process's explanation.
            return "Res_CursorOriginPoint";
        }

        /// <summary>
        /// カーソル移動ができるか？
        /// </summary>
        internal override bool MoveEnabled
        {
            get
            {
                // Cursor movement is blocked while the origin is being set.
                return false;
            }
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
            oCtlInputPanel.ChangeEnableStateCursorOriginPointSettingMode();
        }

        /// <summary>
        /// コントロールパネルの入力制御のステートを制御する
        /// </summary>
        /// <param name="oCtlInputPanel">入力制御パネル</param>
        internal override void CtlInputPanel_EnableInputCommand(
            CtlInputPanel oCtlInputPanel
            )
        {
            oCtlInputPanel.EnableInputCommandCursorOriginPoint();
        }

        /// <summary>
        /// コントロールパネルの入力制御のステートを制御する
        /// OnNextPointInput用
        /// </summary>
        /// <param name="oCtlInputPanel">入力制御パネル</param>
        internal override E_InputType CtlInputPanel_EnableCommandNextPointInput(
            CtlInputPanel oCtlInputPanel
            )
        {
            // Reuses the panel call from CtlInputPanel_EnableInputCommand and passes on the input
            // type it reports.
            return oCtlInputPanel.EnableInputCommandCursorOriginPoint();
        }
    }
}
