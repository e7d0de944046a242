/*
 * Menu item that runs the active process. If that process still has operations left, it advances
 * to the next one and asks for the next point. Otherwise it hands the frame to the manager's
 * ExecuteController.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// メニューアイテム　実行
    /// </summary>
    public class MenuItemExecute : ContAnaMenuItemBase, IMenuItemFrame
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemExecute()
            : base("Res_Execute", "", false, "I0120807")
        {
        }

        /// <summary>
        /// アクティブなプロセスを実行し登録する
        /// 複数操作の途中のプロセスは次の操作へ進め、入力を続ける
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        public void Execute(FrameContAna oFrameContAna)
        {
            // A hard cast: ActiveProcess must be a BaseContAnaProcess, or the cast throws.
            BaseContAnaProcess loProcess = (BaseContAnaProcess)oFrameContAna.ContAnaManager.ActiveProcess;
            if (loProcess.MultiOperation())
            {
                loProcess.NextOperation();
                oFrameContAna.ContAnaManager.OnNextPointInput();
                // Returns here, so the process is not executed while operations remain.
                return;
            }
            oFrameContAna.ContAnaManager.ExecuteController.MenuExecute(oFrameContAna);
        }
    }
}
