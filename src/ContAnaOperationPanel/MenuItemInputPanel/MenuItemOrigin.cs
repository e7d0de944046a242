/*
 * Menu item that adds the coordinate origin (0, 0) as an arbitrary-point calculation point through
 * the frame's manager. The active process argument is not read.
 */
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputArbitraryPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// メニューアイテム　原点（要求3）
    /// </summary>
    public class MenuItemOrigin : ContAnaMenuItemBase, IMenuItemFrameProcess
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemOrigin()
            : base("Res_Origin", "", false, "I0120815")
        {
        }

        /// <summary>
        /// 座標原点を任意点として計算点に登録する
        /// </summary>
        /// <param name="oFrameContAna">フレーム</param>
        /// <param name="oProcess">アクティブなプロセス</param>
        public void Execute(FrameContAna oFrameContAna, BaseContAnaProcess oProcess)
        {
            // The point is added through the manager's CalcPointAdd, the same path as the other
            // point-adding menu items.
            oFrameContAna.ContAnaManager.CalcPointAdd(new InputArbitraryPointResult(oFrameContAna, new Point2d(0, 0)));
        }
    }
}
