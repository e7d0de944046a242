/*
 * Abstract base for menu items that toggle one display item on a single result calculation data.
 * Subclasses say which item through GetDisplayInfo and SetDisplayInfo. GetCommand returns null
 * when the data has no display info. Otherwise it clones the info, flips On to hidden and Off to
 * shown, leaves None unchanged, and wraps the original and the clone in a
 * CommandElementLayoutDisplayChange. The command is executed before it is returned. Every
 * mouse-mode property here returns false.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.MenuItem;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem
{
    /// <summary>
    /// 要素のレイアウト情報表示変更メニューアイテムの抽象クラス
    /// </summary>
    public abstract class MenuItemElementLayoutDisplayChange : ContAnaMenuItemBase, IMenuItemCmdFrameResult
    {
        //--- 定数定義    ---------------------------------------------------------------------
        //--- メンバ変数  ---------------------------------------------------------------------
        //--- メンバ関数  ---------------------------------------------------------------------

        #region コンストラクタ、初期化関数
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sResKey">リソースキー</param>
        /// <param name="sHotKey">ホットキー情報</param>
        /// <param name="tShowDialog">ダイアログ表示の有無</param>
        /// <param name="sInfoLogId">操作ログ用メニューID</param>
        protected MenuItemElementLayoutDisplayChange(string sResKey, string sHotKey, bool tShowDialog, string sInfoLogId) :
            base(sResKey, sHotKey, tShowDialog, sInfoLogId)
        {
        }
        #endregion

        #region protected
        /// <summary>
        /// 対象の表示情報取得
        /// </summary>
        /// <param name="oElementDisplay">対象の要素の表示情報</param>
        /// <returns>対象の表示情報</returns>
        protected abstract E_DisplayInfo GetDisplayInfo(ElementDisplayInfo oElementDisplay);

        /// <summary>
        /// 対象の表示フラグ設定
        /// </summary>
        /// <param name="oElementDisplay">対象の要素の表示情報</param>
        /// <param name="tDisplay">表示フラグ</param>
        protected abstract void SetDisplayInfo(ElementDisplayInfo oElementDisplay, bool tDisplay);
        #endregion

        #region IMenuItemCmdFrameResult メンバ
        /// <summary>
        /// Undo機能のオブジェクト作成
        /// </summary>
        /// <param name="oFrameContAna">フレームコントローラクラスオブジェクト</param>
        /// <param name="oResultCalcData">計算データクラスオブジェクト</param>
        /// <returns>Undo機能のオブジェクト</returns>
        public IUndoCommand GetCommand(FrameContAna oFrameContAna, IResultCalcData oResultCalcData)
        {
            // Writes a debug log entry naming this entry point.
            moTimsLog.Debug("GetCommand");

            // Gives the current display info, or null when there is none.
            ElementDisplayInfo oEdit = oResultCalcData.MakeGetElementDisplayInfo();
            // Without display info there is nothing to toggle, so no command is produced.
            if (oEdit == null)
            {
                // The caller receives null in place of a command.
                return null;
            }

            // The toggle is applied to the clone, so oEdit keeps the original state for the
            // command.
            ElementDisplayInfo oNew = oEdit.Clone();
            // The state is read from the clone, which at this point still equals the original.
            switch (GetDisplayInfo(oNew))
            {
                // On becomes hidden.
                case E_DisplayInfo.On:
                    // Sets the subclass's flag to false on the clone.
                    SetDisplayInfo(oNew, false);
                    break;
                // Off becomes shown.
                case E_DisplayInfo.Off:
                    // Sets the subclass's flag to true on the clone.
                    SetDisplayInfo(oNew, true);
                    break;
                // None means this data has no such item. The clone stays equal to the original.
                case E_DisplayInfo.None:
                    // Even here a command is still built and executed below, with identical before
                    // and after states.
                    break;
            }

            // Receives the original and the toggled clone for this single calculation data.
            CommandElementLayoutDisplayChange oElementLayoutDisplayChange
                = new CommandElementLayoutDisplayChange(oFrameContAna, oResultCalcData, oEdit, oNew);
            // Applied before being returned.
            oElementLayoutDisplayChange.Execute();
            // Returned to the caller already executed.
            return oElementLayoutDisplayChange;
        }
        #endregion

        #region メニューアイテムのマウスモード

        /// <summary>
        /// マウスモードが拡大縮小モードで終了しない場合はtrue（すべての編集コマンドでtrue）
        /// </summary>
        public override bool IsMouseZoomCancel
        {
            // This item returns false.
            get { return false; }
        }

        /// <summary>
        /// マウスモードを図形移動モードに移行するか true:移行 false:移行しない
        /// </summary>
        public override bool IsDisplayLayoutCancel
        {
            // This item returns false.
            get { return false; }
        }

        /// <summary>
        /// マウスモードの手形状への移行 true:移行 false:未移行
        /// </summary>
        public override bool IsHandCancel
        {
            // This item returns false.
            get { return false; }
        }

        /// <summary>
        /// マウスモードが図面中心指示モードか
        /// </summary>
        public override bool IsDrawingCenterCancel
        {
            // This item returns false.
            get { return false; }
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
