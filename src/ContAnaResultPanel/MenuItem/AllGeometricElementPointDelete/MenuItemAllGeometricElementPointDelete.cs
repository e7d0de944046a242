/*
 * Menu item that hides geometric element points on every result process, through the delete-all
 * flow of MenuItemAllElementLayoutDelete. That base runs InitElementDisplayInfo over a clone of
 * each process's display info and its non-null children. It then executes one undoable command
 * covering every process. It is registered with an empty hot key and no dialog.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.AllGeometricElementPointDelete
{
    /// <summary>
    /// 全図形要素点削除メニューアイテムクラス
    /// </summary>
    public class MenuItemAllGeometricElementPointDelete : MenuItemAllElementLayoutDelete
    {
        //--- 定数定義    ---------------------------------------------------------------------
        //--- メンバ変数  ---------------------------------------------------------------------
        //--- メンバ関数  ---------------------------------------------------------------------

        #region コンストラクタ、初期化関数
        /// <summary>
        /// MenuItemAllGeometricElementPointDeleteコンストラクタ
        /// </summary>
        public MenuItemAllGeometricElementPointDelete()
            : base("Res_AllGeometricElementPointDelete", "", false, "I0123003")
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
            // None means the element has no such point, so it is skipped. For On or Off, the flag
            // is forced to false, so a point that was already hidden stays hidden.
            if (oElementDisplayInfo.GeometricElementPoint != E_DisplayInfo.None)
            {
                oElementDisplayInfo.DisplayCondArray.GeometricElementPoint.DisplayFlag = false;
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
