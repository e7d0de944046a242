/*
 * Menu item that hides geometric figures on every result process, through the delete-all flow of
 * MenuItemAllElementLayoutDelete. That base applies InitElementDisplayInfo to a clone of each
 * process's display info and to each non-null child. It then runs one undoable command holding
 * both the before and after states. It is registered with an empty hot key and no dialog.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.AllGeometricFigureDelete
{
    /// <summary>
    /// 全図形要素削除メニューアイテムクラス
    /// </summary>
    public class MenuItemAllGeometricFigureDelete : MenuItemAllElementLayoutDelete
    {
        //--- 定数定義    ---------------------------------------------------------------------
        //--- メンバ変数  ---------------------------------------------------------------------
        //--- メンバ関数  ---------------------------------------------------------------------

        #region コンストラクタ、初期化関数
        /// <summary>
        /// MenuItemAllGeometricFigureDeleteコンストラクタ
        /// </summary>
        public MenuItemAllGeometricFigureDelete()
            : base("Res_AllGeometricFigureDelete", "", false, "I0123004")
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
            // Only elements that actually carry a figure (state not None) are touched. Their
            // display flag is set to false whether it was On or Off.
            if (oElementDisplayInfo.GeometricFigure != E_DisplayInfo.None)
            {
                oElementDisplayInfo.DisplayCondArray.GeometricFigure.DisplayFlag = false;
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
