/*
 * Menu item that sets the chosen result process's current calculation conditions as the default.
 * GetCommand builds a CommandCalcCondSetDefault for the given frame and calculation data and
 * executes it straight away. It then returns the command so that it can later be undone. The item
 * is registered with an empty hot key and no dialog.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.CalcCondSetDefault
{
    /// <summary>
    /// 計算条件デフォルト設定メニューアイテムクラス
    /// </summary>
    public class MenuItemCalcCondSetDefault : ContAnaMenuItemBase, IMenuItemCmdFrameResult
    {
        //--- 定数定義    ---------------------------------------------------------------------
        //--- メンバ変数  ---------------------------------------------------------------------
        //--- メンバ関数  ---------------------------------------------------------------------

        #region コンストラクタ、初期化関数
        /// <summary>
        /// MenuItemCalcCondSetDefaultコンストラクタ
        /// </summary>
        public MenuItemCalcCondSetDefault() : base("Res_CalcCondSetDefault", "", false, "I0108600")
        {
        }
        #endregion

        #region IMenuItemCmdFrameResult メンバ
        /// <summary>
        /// Undo機能のオブジェクト作成
        /// </summary>
        /// <param name="oFrameContAna">フレームコントローラクラスオブジェクト</param>
        /// <param name="oResultCalcData">調整点データントローラクラスオブジェクト</param>
        /// <returns>Undo機能のオブジェクト</returns>
        public IUndoCommand GetCommand(FrameContAna oFrameContAna, IResultCalcData oResultCalcData)
        {
            // Writes a debug log entry naming this entry point.
            moTimsLog.Debug("GetCommand");
            // The command captures its undo state in its constructor, so it has to be created
            // before anything is changed.
            IUndoCommand oCommand
                = new CommandCalcCondSetDefault(oFrameContAna, oResultCalcData);
            // Execute runs here, before the return. The caller receives a command that has already
            // been applied and whose Undo can be called as is.
            oCommand.Execute();
            // Never null here, unlike MenuItemChangeCalcCond, which returns null when its dialog
            // reports no change.
            return oCommand;
        }
        #endregion

        //--- プロパティ  ---------------------------------------------------------------------
        //--- 変数  ---------------------------------------------------------------------------

        /// <summary>ログ</summary>
        private static readonly TimsLogger moTimsLog
            = TimsLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        //--- 構造体          -----------------------------------------------------------------
        //--- クラス          -----------------------------------------------------------------
        //--- デリゲート      -----------------------------------------------------------------
        //--- イベント        -----------------------------------------------------------------
    }
}
