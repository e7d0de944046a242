/*
 * Menu item that hides element labels on every result process, through the delete-all flow of
 * MenuItemAllElementLayoutDelete. That base clones each process's display info, calls
 * InitElementDisplayInfo on the clone and its non-null children, and then executes an undoable
 * command. It is registered with an empty hot key and no dialog.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.AllElementLabelDelete
{
    /// <summary>
    /// 全要素ラベル削除メニューアイテムクラス
    /// </summary>
    public class MenuItemAllElementLabelDelete : MenuItemAllElementLayoutDelete
    {
        //--- 定数定義    ---------------------------------------------------------------------
        //--- メンバ変数  ---------------------------------------------------------------------
        //--- メンバ関数  ---------------------------------------------------------------------

        #region コンストラクタ、初期化関数
        /// <summary>
        /// MenuItemAllElementLabelDeleteコンストラクタ
        /// </summary>
        public MenuItemAllElementLabelDelete()
            : base("Res_AllElementLabelDelete", "", false, "I0123001")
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
            // When the element has no label, the state is None and nothing is written. When the
            // state is On or Off, the label flag is cleared, so the label ends up hidden.
            if (oElementDisplayInfo.ElementLabel != E_DisplayInfo.None)
            {
                oElementDisplayInfo.DisplayCondArray.ElementLabel.DisplayFlag = false;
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
