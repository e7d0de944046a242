/*
 * Menu item that hides dimension lines on every result process, through the delete-all flow of
 * MenuItemAllElementLayoutDelete. That base applies InitElementDisplayInfo to a clone of each
 * process's display info and to each non-null child, then runs an undoable command. Unlike the
 * sibling items, this one works on a per-line list of states rather than on a single display flag.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.AllDimensionLineDelete
{
    /// <summary>
    /// 全寸法線削除メニューアイテムクラス
    /// </summary>
    public class MenuItemAllDimensionLineDelete : MenuItemAllElementLayoutDelete
    {
        //--- 定数定義    ---------------------------------------------------------------------
        //--- メンバ変数  ---------------------------------------------------------------------
        //--- メンバ関数  ---------------------------------------------------------------------

        #region コンストラクタ、初期化関数
        /// <summary>
        /// MenuItemAllDimensionLineDeleteコンストラクタ
        /// </summary>
        public MenuItemAllDimensionLineDelete()
            : base("Res_AllDimensionLineDelete", "", false, "I0123000")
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
            // Elements whose overall dimension line state is None are left alone.
            if (oElementDisplayInfo.DimensionLine != E_DisplayInfo.None)
            {
                // Each dimension line has its own state entry. The whole list is walked so that
                // every line is handled.
                for (int i = 0; i < oElementDisplayInfo.DimensionLineDisplayInfoList.Count; i++)
                {
                    // Only On entries change. Off and None entries keep their value, so a list of
                    // [On, None, Off] becomes [Off, None, Off].
                    if (oElementDisplayInfo.DimensionLineDisplayInfoList[i] == E_DisplayInfo.On)
                    {
                        oElementDisplayInfo.DimensionLineDisplayInfoList[i] = E_DisplayInfo.Off;
                    }
                }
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
