/*
 * Menu item that toggles calculation point display on one result calculation data. The base
 * MenuItemElementLayoutDisplayChange reads the current state through GetDisplayInfo and writes the
 * inverted flag through SetDisplayInfo. Both act on a clone, and the base then runs an undoable
 * command. It is registered with an empty hot key and no dialog.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.CalcPointChangeDisplay
{
    /// <summary>
    /// 計算点表示変更メニューアイテムクラス
    /// </summary>
    public class MenuItemCalcPointChangeDisplay : MenuItemElementLayoutDisplayChange
    {
        //--- 定数定義    ---------------------------------------------------------------------
        //--- メンバ変数  ---------------------------------------------------------------------
        //--- メンバ関数  ---------------------------------------------------------------------

        #region コンストラクタ、初期化関数
        /// <summary>
        /// MenuItemCalcPointChangeDisplayコンストラクタ
        /// </summary>
        public MenuItemCalcPointChangeDisplay()
            : base("Res_CalcPointChangeDisplay", "", false, "I0123105")
        {
        }
        #endregion

        #region protected
        /// <summary>
        /// 対象の表示情報取得
        /// </summary>
        /// <param name="oElementDisplay">対象の要素の表示情報</param>
        /// <returns>対象の表示情報</returns>
        protected override E_DisplayInfo GetDisplayInfo(ElementDisplayInfo oElementDisplay)
        {
            // Returns the calculation point's On, Off or None state. The base inverts On and Off
            // and does nothing for None.
            return oElementDisplay.CalcPoint;
        }

        /// <summary>
        /// 対象の表示フラグ設定
        /// </summary>
        /// <param name="oElementDisplay">対象の要素の表示情報</param>
        /// <param name="tDisplay">表示フラグ</param>
        protected override void SetDisplayInfo(ElementDisplayInfo oElementDisplay, bool tDisplay)
        {
            // Writes the underlying flag for the same calculation point that GetDisplayInfo reads.
            // If the two pointed at different items, the toggle would read one item and change
            // another.
            oElementDisplay.DisplayCondArray.CalcPoint.DisplayFlag = tDisplay;
        }
        #endregion

        //--- プロパティ  ---------------------------------------------------------------------
        //--- 変数  ---------------------------------------------------------------------------
        //--- 構造体          -----------------------------------------------------------------
        //--- クラス          -----------------------------------------------------------------
        //--- デリゲート      -----------------------------------------------------------------
        //--- イベント        -----------------------------------------------------------------
    }
}
