/*
 * Input-panel menu item that calls the current input type's Calculator method. Unlike the
 * frame-based items here, it receives only the input type, and its base constructor is passed true
 * where the others pass false.
 */
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel
{
    /// <summary>
    /// メニューアイテム　計算機
    /// </summary>
    public class MenuItemCalculator : ContAnaMenuItemBase, IMenuItemInput
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemCalculator()
            : base("Res_Calculator", "", true, "I0120806")
        {
        }

        /// <summary>
        /// 入力タイプの計算機で座標値を入力する
        /// </summary>
        /// <param name="oInputType">入力タイプ</param>
        public void Execute(CalcPointInputType oInputType)
        {
            oInputType.Calculator();
        }
    }
}
