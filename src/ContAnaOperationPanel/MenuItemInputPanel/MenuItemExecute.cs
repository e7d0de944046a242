using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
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
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        public void Execute(FrameContAna oFrameContAna)
        {
            oFrameContAna.ContAnaManager.ExecuteController.MenuExecute(oFrameContAna);
        }
    }
}
