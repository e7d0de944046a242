/*
 * Menu item that hides leader lines on every result process, through the delete-all flow of
 * MenuItemAllElementLayoutDelete. That base clones each process's display info and calls
 * InitElementDisplayInfo on the clone and its non-null children. It then executes one undoable
 * command. It is registered with an empty hot key and no dialog.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.AllLeaderDelete
{
    /// <summary>
    /// 全リーダ線削除メニューアイテムクラス
    /// </summary>
    public class MenuItemAllLeaderDelete : MenuItemAllElementLayoutDelete
    {
        //--- 定数定義    ---------------------------------------------------------------------
        //--- メンバ変数  ---------------------------------------------------------------------
        //--- メンバ関数  ---------------------------------------------------------------------

        #region コンストラクタ、初期化関数
        /// <summary>
        /// MenuItemAllLeaderDeleteコンストラクタ
        /// </summary>
        public MenuItemAllLeaderDelete()
            : base("Res_AllLeaderDelete", "", false, "I0123002")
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
            // A None state means there is no leader, so nothing is written. On and Off both end
            // with the leader flag cleared.
            if (oElementDisplayInfo.Leader != E_DisplayInfo.None)
            {
                oElementDisplayInfo.DisplayCondArray.Leader.DisplayFlag = false;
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
