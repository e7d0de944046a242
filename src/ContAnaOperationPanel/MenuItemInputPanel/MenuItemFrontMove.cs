using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// メニューアイテム　微小移動（前へ）
    /// </summary>
    public class MenuItemFrontMove : ContAnaMenuItemBase, IMenuItemFrameProcessInput
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemFrontMove()
            : base("Res_FrontMove", "", false, "I0120808")
        {
        }

        /// <summary>
        /// 入力中の点があればそれを、なければ最後の計算点を一つ前へ移動する
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <param name="oProcess">アクティブなプロセス</param>
        /// <param name="oInputType">入力タイプ</param>
        public void Execute(FrameContAna oFrameContAna, BaseContAnaProcess oProcess, CalcPointInputType oInputType)
        {
            if (oInputType.IsMove)
            {
                oInputType.MoveBefore();
            }
            else if (oProcess.CalcPointBuffer.MoveBefore())
            {
                oFrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.SelectionLayer);
            }
        }
    }
}
