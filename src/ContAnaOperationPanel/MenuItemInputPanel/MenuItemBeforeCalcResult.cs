/*
 * Menu item that takes the process the frame's manager ran last and adds it as a new calculation
 * point, wrapped in an InputElementRecallResult together with the frame.
 */
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputElementRecall;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// メニューアイテム　直前の要素（要求2）
    /// </summary>
    public class MenuItemBeforeCalcResult : ContAnaMenuItemBase, IMenuItemFrameProcess
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemBeforeCalcResult()
            : base("Res_BeforeCalcResult", "", false, "I0120814")
        {
        }

        /// <summary>
        /// 直前に実行された要素を呼び出して計算点に登録する
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <param name="oProcess">アクティブなプロセス</param>
        public void Execute(FrameContAna oFrameContAna, BaseContAnaProcess oProcess)
        {
            BaseContAnaProcess oLastProcess = oFrameContAna.ContAnaManager.LastContAnaProcess();
            // LastContAnaProcess returns null when no process has run yet; the menu then adds
            // nothing.
            if (oLastProcess != null)
            {
                // CalcPointAdd goes through the manager, so the point goes to whichever process is
                // active at that moment.
                oFrameContAna.ContAnaManager.CalcPointAdd(new InputElementRecallResult(oFrameContAna, oLastProcess));
            }
        }
    }
}
