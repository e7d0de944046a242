/*
 * Undoable command that saves a result process's current calculation conditions as the default. At
 * construction it keeps the target process and a second process object created by the target.
 * Execute calls SaveDefault on the target, has the manager run MakeSameActiveProcess, and redraws
 * the frame. Undo runs the same sequence but calls SaveDefault on the object taken at
 * construction.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.CalcCondSetDefault
{
    /// <summary>
    /// 計算条件デフォルト設定コマンド
    /// </summary>
    public class CommandCalcCondSetDefault : AbstractUndoCommand
    {
        //--- 定数定義    ---------------------------------------------------------------------
        //--- メンバ変数  ---------------------------------------------------------------------
        //--- メンバ関数  ---------------------------------------------------------------------

        #region コンストラクタ、初期化関数
        
        /// <summary>
        /// CommandCalcCondSetDefaultコンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">作用を受けるフレーム</param>
        /// <param name="oTargetResultCalcData">計算条件設定を施される要素</param>
        public CommandCalcCondSetDefault(
            FrameContAna oFrameContAna, IResultCalcData oTargetResultCalcData)
        {
            // Kept both for redrawing after Execute and Undo and for the TargetFrame property.
            this.moFrameContAna = oFrameContAna;
            // Created here, before Execute calls SaveDefault on the target. Undo saves this object
            // back as the default.
            this.moOldProcess = oTargetResultCalcData.CreateContAnaProcess();

            // The IResultCalcData passed in must really be a BaseContAnaProcess. The cast throws
            // InvalidCastException otherwise.
            this.moTargetProcess = (BaseContAnaProcess)oTargetResultCalcData;
        }
        #endregion

        #region publicメソッド
        /// <summary>
        /// 実行
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");
            // Writes the target's current conditions as the default. The manager sync and the
            // redraw that follow depend on this step having run first.
            moTargetProcess.SaveDefault();
            // Done after saving, so the manager works from the new default.
            moTargetProcess.ContAnaManager.MakeSameActiveProcess();
            // The redraw comes last, once both the default and the active process state are
            // updated.
            moFrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// クローンを実行できるかどうか
        /// </summary>
        /// <returns>クローンを実行できればtrue</returns>
        public override bool IsEdit()
        {
            // Always reports that the command edits data.
            return true;
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");

            // Undo saves the object captured in the constructor instead of the target. The manager
            // is still reached through the target.
            moOldProcess.SaveDefault();
            moTargetProcess.ContAnaManager.MakeSameActiveProcess();
            moFrameContAna.FrameContAnaDisplayFrame();
        }
        #endregion

        //--- プロパティ  ---------------------------------------------------------------------
        #region IUndoCommand メンバー

        /// <summary>
        /// Execute を実行する直前に選択状態をクリアするかどうか
        /// </summary>
        public override bool IsSelectFrameClear
        {
            // Asks for the selection to be cleared before Execute runs.
            get { return true; }
        }

        /// <summary>
        /// 関連するフレームの取得
        /// </summary>
        public override Frame TargetFrame
        {
            // The frame passed to the constructor, which this command redraws.
            get { return moFrameContAna; }
        }

        #endregion

        //--- 変数  ---------------------------------------------------------------------------

        /// <summary>作用を受けるフレーム</summary>
        private readonly FrameContAna moFrameContAna;

        /// <summary>計算条件設定を施される要素</summary>
        private readonly BaseContAnaProcess moTargetProcess;

        /// <summary>古い要素</summary>
        private readonly BaseContAnaProcess moOldProcess;

        /// <summary>ログ</summary>
        private static readonly TimsLogger moTimsLog
            = TimsLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        //--- 構造体          -----------------------------------------------------------------
        //--- クラス          -----------------------------------------------------------------
        //--- デリゲート      -----------------------------------------------------------------
        //--- イベント        -----------------------------------------------------------------
    }
}
