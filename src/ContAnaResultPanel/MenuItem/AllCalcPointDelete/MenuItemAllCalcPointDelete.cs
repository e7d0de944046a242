/*
 * Menu item that hides calculation points on every result process. It plugs into the shared
 * delete-all flow of MenuItemAllElementLayoutDelete, which clones each process's display info,
 * hands the clone and its child infos to InitElementDisplayInfo, and then runs an undoable command
 * built from the original and changed states. It is registered with an empty hot key and no
 * dialog.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.AllCalcPointDelete
{
    /// <summary>
    /// 全計算点削除メニューアイテムクラス
    /// </summary>
    public class MenuItemAllCalcPointDelete : MenuItemAllElementLayoutDelete
    {
        //--- 定数定義    ---------------------------------------------------------------------
        //--- メンバ変数  ---------------------------------------------------------------------
        //--- メンバ関数  ---------------------------------------------------------------------

        #region コンストラクタ、初期化関数
        /// <summary>
        /// MenuItemAllCalcPointDeleteコンストラクタ
        /// </summary>
        public MenuItemAllCalcPointDelete()
            : base("Res_AllCalcPointDelete", "", false, "I0123005")
        {
        }
        #endregion

        #region protected
        /// <summary>
        /// 要素の表示情報初期化
        /// </summary>
        /// <param name="oElementDisplayInfo">対象要素の表示情報</param>
        protected override void InitElementDisplayInfo(ElementDisplayInfo oElementDisplayInfo)
        {
            // Entries whose calculation point state is None have no such item and are skipped.
            // Entries in both On and Off get their flag set to false, so the result is hidden
            // whatever the prior state was.
            if (oElementDisplayInfo.CalcPoint != E_DisplayInfo.None)
            {
                oElementDisplayInfo.DisplayCondArray.CalcPoint.DisplayFlag = false;
            }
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
