/*
 * Menu item that undoes calculation-point input. If the input type has an operation in progress
 * (IsUndo), that operation is undone. Otherwise the active process removes its last calculation
 * point and the manager announces the count change. In both cases the selection layer is redrawn
 * and ChangeUndoEvent is raised.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// メニューアイテム　計算点入力の取り消し
    /// </summary>
    public class MenuItemUndo : ContAnaMenuItemBase, IMenuItemFrameProcessInput
    {
        /// <summary>
        /// 取り消し完了イベント
        /// </summary>
        public event EventHandler<EventArgs> ChangeUndoEvent;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemUndo()
            : base("Res_Undo", "", false, "I0120817")
        {
        }

        /// <summary>
        /// 入力中の操作があればそれを、なければ最後の計算点を取り消す
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <param name="oProcess">アクティブなプロセス</param>
        /// <param name="oInputType">入力タイプ</param>
        public void Execute(FrameContAna oFrameContAna, BaseContAnaProcess oProcess, CalcPointInputType oInputType)
        {
            // The undo in progress takes priority, so a stored point is removed only when the
            // input type has nothing to undo.
            if (oInputType.IsUndo)
            {
                oInputType.Undo();
            }
            else
            {
                oProcess.CalcPointUndo();
                // Only this branch announces a calculation point count change; the input-type undo
                // does not.
                oFrameContAna.ContAnaManager.OnChangeCalcPointCount();
            }
            // Redraws in both branches.
            oFrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.SelectionLayer);
            // Raised after the redraw, so subscribers see the updated view.
            if (this.ChangeUndoEvent != null)
            {
                this.ChangeUndoEvent(this, EventArgs.Empty);
            }
        }
    }
}
