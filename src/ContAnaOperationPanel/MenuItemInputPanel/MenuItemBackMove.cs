using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// メニューアイテム　微小移動（後へ）
    /// </summary>
    public class MenuItemBackMove : ContAnaMenuItemBase, IMenuItemFrameProcessInput
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemBackMove()
            : base("Res_BackMove", "", false, "I0120809")
        {
        }

        /// <summary>
        /// 入力中の点があればそれを、なければ最後の計算点を一つ後へ移動する
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <param name="oProcess">アクティブなプロセス</param>
        /// <param name="oInputType">入力タイプ</param>
        public void Execute(FrameContAna oFrameContAna, BaseContAnaProcess oProcess, CalcPointInputType oInputType)
        {
            if (oInputType.IsMove)
            {
                oInputType.MoveBack();
            }
            else if (oProcess.CalcPointBuffer.MoveBack())
            {
                oFrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.SelectionLayer);
            }
        }
    }
}
