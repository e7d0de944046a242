/*
 * Abstract menu item that moves a point one step forward or back. The two subclasses differ only
 * in the direction flag, resource key and log id. If the input type has a point in progress
 * (IsMove), that point is moved by the input type. Otherwise the active process's CalcPointBuffer
 * moves its point, and the selection layer is redrawn only when the buffer reports that something
 * moved.
 */
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// メニューアイテム　微小移動（前へ／後へ）
    /// </summary>
    public abstract class MenuItemSlightMove : ContAnaMenuItemBase, IMenuItemFrameProcessInput
    {
        /// <summary>
        /// 前へ移動するか
        /// </summary>
        private readonly bool mtFront;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tFront">前へ移動するか</param>
        /// <param name="sResKey">リソースキー情報</param>
        /// <param name="sInfoLogId">情報ログID</param>
        protected MenuItemSlightMove(bool tFront, string sResKey, string sInfoLogId)
            : base(sResKey, "", false, sInfoLogId)
        {
            // True calls MoveBefore and false calls MoveBack, on both the input type and the
            // buffer.
            mtFront = tFront;
        }

        /// <summary>
        /// 入力中の点があればそれを、なければ最後の計算点を一つ前／後へ移動する
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <param name="oProcess">アクティブなプロセス</param>
        /// <param name="oInputType">入力タイプ</param>
        public void Execute(FrameContAna oFrameContAna, BaseContAnaProcess oProcess, CalcPointInputType oInputType)
        {
            if (oInputType.IsMove)
            {
                // 入力タイプ側で再描画される
                if (mtFront) { oInputType.MoveBefore(); } else { oInputType.MoveBack(); }
            }
            else if (mtFront ? oProcess.CalcPointBuffer.MoveBefore() : oProcess.CalcPointBuffer.MoveBack())
            {
                // The redraw is skipped when the buffer's move returns false. For example, when
                // there is no point to move, no redraw is requested.
                oFrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.SelectionLayer);
            }
        }
    }

    /// <summary>
    /// メニューアイテム　微小移動（前へ）
    /// </summary>
    public class MenuItemFrontMove : MenuItemSlightMove
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemFrontMove() : base(true, "Res_FrontMove", "I0120808") { }
    }

    /// <summary>
    /// メニューアイテム　微小移動（後へ）
    /// </summary>
    public class MenuItemBackMove : MenuItemSlightMove
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemBackMove() : base(false, "Res_BackMove", "I0120809") { }
    }
}
