/*
 * Abstract base for menu items that hide one kind of layout item on every result process in one
 * undoable step. GetCommand first cancels any dimension line operation in progress on the active
 * controller. It then clones the display info of each process in ContAnaProcessResultList and lets
 * the subclass's InitElementDisplayInfo change the clone and each non-null child. The original and
 * changed infos go into two parallel lists, which are handed to CommandAllElementLayoutDelete; the
 * command is executed and returned. Every mouse-mode property here returns false.
 */
using System.Collections.Generic;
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
    /// 全ての要素のレイアウト情報削除メニューアイテムの抽象クラス
    /// </summary>
    public abstract class MenuItemAllElementLayoutDelete : ContAnaMenuItemBase, IMenuItemCmdFrame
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
        protected MenuItemAllElementLayoutDelete(string sResKey, string sHotKey, bool tShowDialog, string sInfoLogId) :
            base(sResKey, sHotKey, tShowDialog, sInfoLogId)
        {
        }
        #endregion

        #region protected
        /// <summary>
        /// 要素の表示情報初期化
        /// </summary>
        /// <param name="oElementDisplayInfo">対象要素の表示情報</param>
        protected abstract void InitElementDisplayInfo(ElementDisplayInfo oElementDisplayInfo);
        
        #endregion

        #region IMenuItemCmdFrame メンバ
        /// <summary>
        /// Undoを実行するコマンド作成
        /// </summary>
        /// <param name="oFrameContAna">作用を受けるフレーム</param>
        /// <returns>Undo機能のオブジェクト</returns>
        public IUndoCommand GetCommand(FrameContAna oFrameContAna)
        {
            // Writes a debug log entry naming this entry point.
            moTimsLog.Debug("GetCommand");

            // カレントコントローラ変更前に画面編集中のデータのキャンセルをする
            oFrameContAna.ActiveController.ClearDimesionLineOperation();

            // Holds each process's current display info, used as the state to restore.
            List<ElementDisplayInfo> oTargetElementDisplayInfo = new List<ElementDisplayInfo>();
            // Parallel to the list above. Index i in both lists belongs to the same process.
            List<ElementDisplayInfo> oNewElementDisplayInfo = new List<ElementDisplayInfo>();

            // Reused on each pass of the loop.
            ElementDisplayInfo oEdit;
            ElementDisplayInfo oNew;
            // Every result process is visited, so one command covers all of them.
            foreach (BaseContAnaProcess oProcess in oFrameContAna.ContAnaManager.ContAnaProcessResultList)
            {
                // May return null for a process that has no display info.
                oEdit = oProcess.MakeGetElementDisplayInfo();
                // Added before the null check, so a null still takes up its position.
                oTargetElementDisplayInfo.Add(oEdit);
                // A null entry goes into both lists, keeping them aligned. For example, three
                // processes where the second has no info give [A, null, C] and [A', null, C'].
                if (oEdit == null)
                {
                    // Placeholder that keeps the new-state list aligned with the target list.
                    oNewElementDisplayInfo.Add(null);
                }
                else
                {
                    // The subclass changes only the clone, so oEdit keeps the pre-change state for
                    // the command.
                    oNew = oEdit.Clone();
                    // Applies the change to the element itself, then to its children below.
                    InitElementDisplayInfo(oNew);
                    // Child infos inside the clone get the same treatment, so nested items are
                    // hidden too.
                    foreach (ElementDisplayInfo oInfo in oNew.ElementDisplayInfoList)
                    {
                        // Null children are skipped. InitElementDisplayInfo reads a property of
                        // its argument without checking for null.
                        if (oInfo != null)
                        {
                            // The same subclass rule that was applied to the parent.
                            InitElementDisplayInfo(oInfo);
                        }
                    }
                    // Added at the same index as its source in the target list.
                    oNewElementDisplayInfo.Add(oNew);
                }
            }
            // Receives the two aligned lists. Their order must match process order for the right
            // info to reach each process.
            CommandAllElementLayoutDelete oElementLayoutDelete = new CommandAllElementLayoutDelete(
                oFrameContAna, oTargetElementDisplayInfo, oNewElementDisplayInfo);
            // Executed before being returned.
            oElementLayoutDelete.Execute();
            // Returned to the caller already applied.
            return oElementLayoutDelete;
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
