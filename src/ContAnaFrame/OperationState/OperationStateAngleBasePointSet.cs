/*
 * Implements the mode in which the user picks the base point for angle display. Arbitrary points
 * and recalled elements go to the AngleBasePointManager, and input-type choices are written to
 * AngleBasePointInputType rather than the ordinary InputType. Cursor movement is turned off, and
 * the input panel gets its angle-base-point commands. On next-point input,
 * OperationStateChangeNormal is called on the frame once neither angle-form command is enabled.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Calc2d.Element;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.OperationState
{
    /// <summary>
    /// 角度ベース点設定クラス
    /// </summary>
    internal class OperationStateAngleBasePointSet : OperationStateController
    {
        internal OperationStateAngleBasePointSet()
        {

        }

        /// <summary>
        /// 入力した任意点を登録する。
        /// </summary>
        /// <param name="oArbitraryPoint">任意点</param>
        /// <param name="oFrameContAna">フレーム</param>
        internal override bool InputArbitraryPoint_RegistCalcPoint(
            IRPoint2d oArbitraryPoint,
            FrameContAna oFrameContAna
            )
        {
            // The point and the frame are handed straight to the AngleBasePointManager, with no
            // check on the point here.
            oFrameContAna.ContAnaManager.AngleBasePointManager.RegistAngleBasePoint(
                oArbitraryPoint,
                oFrameContAna
                );

            // Returning true reports the point as handled, where the base class returns false.
            return true;
        }

        /// <summary>
        /// オペレーションパネルの任意点指定のコマンドの表示位置色の制御をする。
        /// メニューアイテムの任意点指定コマンド実行時の表示制御する。
        /// </summary>
        internal override void MenuItemInputArbitraryPoint_Execute()
        {
            // Only AngleBasePointInputType changes here, so the input type chosen for ordinary
            // point input is left as it was.
            ContAnaSystemCond.GetInstance.OperationCond.AngleBasePointInputType
                = E_InputType.ArbitraryPoint;
        }

        /// <summary>
        /// 角度表示の角度ベース設定モードかどうか
        /// </summary>
        internal override bool IsAngleBasePointSettingMode
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 要素呼出時の入力要素のチェックをする。
        /// </summary>
        /// <param name="oActiveProcess">アクティブプロセス</param>
        /// <param name="oBaseContAnaProcess">要素基底クラス</param>
        internal override bool InputElementRecall_IsElementCheck(
            IContAnaProcessExecute oActiveProcess,
            BaseContAnaProcess oBaseContAnaProcess
            )
        {
            // The as cast makes any element that is not a CalcElement fail the check instead of
            // throwing.
            CalcElement oCalcElement = oBaseContAnaProcess as CalcElement;
            if (oCalcElement == null)
            {
                return false;
            }

            // An element without a Coord1GeometricElementPoint is rejected. Unlike the base class,
            // this check never consults the active process's IsElementRecall.
            if (oCalcElement.Coord1GeometricElementPoint == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 要素投入時の角度座標の登録処理を行う。
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <param name="oElementRecall">要素</param>
        /// <returns>要素呼び出しの成否</returns>
        internal override bool InputElementRecall_RegistCalcPoint(
            FrameContAna oFrameContAna,
            BaseContAnaProcess oElementRecall
            )
        {
           // A direct cast is used, so anything but a CalcElement throws InvalidCastException
           // here. InputElementRecall_IsElementCheck is the method that turns such elements away.
           oFrameContAna.ContAnaManager.AngleBasePointManager.RegistAngleBasePoint(
                (CalcElement)oElementRecall,
                oFrameContAna
                );

            return true;
        }

        /// <summary>
        /// 要素呼出投入コマンド実行処理
        /// </summary>
        internal override void InputElementRecall_Execute()
        {
            // As with the arbitrary-point command, the choice goes to AngleBasePointInputType and
            // leaves InputType alone.
            ContAnaSystemCond.GetInstance.OperationCond.AngleBasePointInputType
                = E_InputType.ElementRecall;
        }

        /// <summary>
        /// ステータスバーに表示するコメントを取得する。
        /// メモ：カーソル原点と角度ベース点のキーが同じ値
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <returns>コメント</returns>
        internal override string DisplayController_DisplayStatusBarComment(FrameContAna oFrameContAna)
        {
            // A fixed resource key replaces the active process's explanation that the base class
            // would show.
            return "Res_AngleCursorBasePointSet";
        }

        /// <summary>
        /// カーソル移動ができるか？
        /// </summary>
        internal override bool MoveEnabled
        {
            get
            {
                // Cursor movement stays blocked for as long as this state is active.
                return false;
            }
        }

        /// <summary>
        /// 次点投入時にモードチェンジを行う
        /// OnNextPointInput用
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <param name="oActiveProcess">投入方法</param>
        internal override void CtlInputPanel_OnNextPointInput(
            FrameContAna oFrameContAna,
            IContAnaProcessCalcPointInput oActiveProcess
            )
        {
            // Example: if AngleFormPoint is disabled but AngleFormScope is enabled, the condition
            // is false and the frame stays in this mode. It switches back only when both commands
            // are disabled.
            if ((!oActiveProcess.InputTypeInfo.GetStateCommand(E_InputType.AngleFormPoint).Enabled) &&
                (!oActiveProcess.InputTypeInfo.GetStateCommand(E_InputType.AngleFormScope).Enabled)
                )
            {
                oFrameContAna.OperationStateChangeNormal();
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
            oCtlInputPanel.ChangeEnableStateAngleBasePointSettingMode();
        }

        /// <summary>
        /// コントロールパネルの入力制御のステートを制御する
        /// </summary>
        /// <param name="oCtlInputPanel">入力制御パネル</param>
        internal override void CtlInputPanel_EnableInputCommand(
            CtlInputPanel oCtlInputPanel
            )
        {
            oCtlInputPanel.EnableInputCommandAngleBasePoint();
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
            // Uses the same panel call as CtlInputPanel_EnableInputCommand, so the next-point path
            // enables the same commands and passes on the input type that call reports.
            return oCtlInputPanel.EnableInputCommandAngleBasePoint();
        }

    }
}
