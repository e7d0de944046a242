/*
 * Undoable command that applies edited calculation conditions to a single result process. The
 * constructor keeps the target, the edited copy and a clone of the target taken before any change.
 * It also decides once, through RecalcCondCheck, whether a recalculation is needed. Execute copies
 * the edit into the target and Undo copies the clone back. Both then save defaults through a newly
 * created process, recalculate when needed, notify the manager that the process list changed, sync
 * the active process and redraw.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ChangeCalcCond
{
    /// <summary>
    /// 計算条件変更コマンド　単独用
    /// </summary>
    public class CommandChangeCalcCond : AbstractUndoCommand
    {
        //--- 定数定義    ---------------------------------------------------------------------
        //--- メンバ変数  ---------------------------------------------------------------------
        //--- メンバ関数  ---------------------------------------------------------------------

        #region コンストラクタ、初期化関数
        
        /// <summary>
        /// CommandChangeCalcCondコンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">作用を受けるフレーム</param>
        /// <param name="oTargetResultCalcData">計算条件変更を施される要素</param>
        /// <param name="oEditResultCalcData">計算条件変更前の要素</param>
        public CommandChangeCalcCond(FrameContAna oFrameContAna, IResultCalcData oTargetResultCalcData,
            IResultCalcData oEditResultCalcData)
		{
            // Passed to Recalculation and redrawn after each Execute and Undo.
            this.moFrameContAna = oFrameContAna;
            // Both casts throw InvalidCastException unless the data is really a
            // BaseContAnaProcess.
            this.moTargetProcess = (BaseContAnaProcess)oTargetResultCalcData;
            this.moEditProcess = (BaseContAnaProcess)oEditResultCalcData;
            // Taken here, before Execute copies the edit into the target, so that Undo has the
            // pre-change conditions to copy back.
            this.moOldProcess = TargetProcess.Clone();
            // Computed before Execute, while the target still differs from the edit; after the
            // Copy the two would hold the same values. Undo reuses this result, so either both
            // directions recalculate or neither does.
            this.mtRecalculation = TargetProcess.RecalcCondCheck(EditProcess);
        }
        #endregion

        #region publicメソッド
        /// <summary>
        /// 実行
        /// </summary>
        public override void Execute()
        {
            // Writes a debug log entry naming this entry point.
            moTimsLog.Debug("Execute");

            //計算条件設定変更
            TargetProcess.Copy(EditProcess);
            // This process is created from the target after the Copy, so it is made from the new
            // conditions.
            BaseContAnaProcess oDefaultProcess = TargetProcess.CreateContAnaProcess();
            // Carries the target's display-condition flag over to the new process, so the saved
            // default includes it.
            oDefaultProcess.DisplayCondFrmElementCond.DisplayCondFlag = TargetProcess.DisplayCondFrmElementCond.DisplayCondFlag;
            // Only the separate process is saved as the default. The target itself is not passed
            // to SaveDefault here.
            oDefaultProcess.SaveDefault();
            // The flag fixed in the constructor decides whether the recalculation runs.
            if(Recalculation)
            {
                // 再計算
                TargetProcess.ContAnaManager.Recalculation(FrameContAna, TargetProcess, false, true);
            }

            // Runs after any recalculation, so listeners see the final state.
            TargetProcess.ContAnaManager.OnChangeProcessList();
            // Synchronizes the active process before the frame is redrawn on the next line.
            TargetProcess.ContAnaManager.MakeSameActiveProcess();
            // The redraw comes last, after all data updates.
            FrameContAna.FrameContAnaDisplayFrame();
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
            // Writes a debug log entry naming this entry point.
            moTimsLog.Debug("Undo");

            // Restores the conditions cloned in the constructor. The steps after this match
            // Execute exactly.
            TargetProcess.Copy(OldProcess);
            // Created after the restore, so the default that gets saved reflects the old
            // conditions.
            BaseContAnaProcess oDefaultProcess = TargetProcess.CreateContAnaProcess();
            // The display-condition flag is carried over exactly as in Execute.
            oDefaultProcess.DisplayCondFrmElementCond.DisplayCondFlag = TargetProcess.DisplayCondFrmElementCond.DisplayCondFlag;
            // Saves the restored conditions as the default.
            oDefaultProcess.SaveDefault();
            // Uses the same flag as Execute, so undoing a change that recalculated also
            // recalculates.
            if (Recalculation)
            {
                // 再計算
                TargetProcess.ContAnaManager.Recalculation(FrameContAna, TargetProcess, false, true);
            }

            // Notifies the manager after the restore and any recalculation.
            TargetProcess.ContAnaManager.OnChangeProcessList();
            // Synchronizes the active process against the restored conditions.
            TargetProcess.ContAnaManager.MakeSameActiveProcess();
            // The redraw is the final step of Undo, as in Execute.
            FrameContAna.FrameContAnaDisplayFrame();
        }
        #endregion
        //--- プロパティ  ---------------------------------------------------------------------
        #region IUndoCommandメンバ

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
            // The frame that this command recalculates against and redraws.
            get { return FrameContAna; }
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// 作用を受けるフレーム
        /// </summary>
        protected FrameContAna FrameContAna
        {
            get { return moFrameContAna; }
        }
        /// <summary>
        /// 計算条件変更を施される要素
        /// </summary>
        protected BaseContAnaProcess TargetProcess
        {
            get { return moTargetProcess; }
        }

        /// <summary>
        /// 古い要素
        /// </summary>
        protected BaseContAnaProcess OldProcess
        {
            get { return moOldProcess; }
        }

        /// <summary>
        /// 計算条件変更前の要素
        /// </summary>
        protected BaseContAnaProcess EditProcess
        {
            get { return moEditProcess; }
        }

        /// <summary>
        /// Set once in the constructor from RecalcCondCheck(EditProcess). Read by both Execute and
        /// Undo.
        /// </summary>
        protected bool Recalculation
        {
            get { return mtRecalculation; }
        }
        #endregion

        //--- 変数  ---------------------------------------------------------------------------
        /// <summary>作用を受けるフレーム</summary>
        private readonly FrameContAna moFrameContAna;
        /// <summary>計算条件変更を施される要素</summary>
        private readonly BaseContAnaProcess moTargetProcess;
        /// <summary>古い要素</summary>
        private readonly BaseContAnaProcess moOldProcess;
        /// <summary>計算条件変更前の要素</summary>
        private readonly BaseContAnaProcess moEditProcess;
        /// <summary>再計算処理の必要性判定</summary>
        private readonly bool mtRecalculation;

        /// <summary>ログ</summary>
        private static readonly TimsLogger moTimsLog
            = TimsLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        //--- 構造体          -----------------------------------------------------------------
        //--- クラス          -----------------------------------------------------------------
        //--- デリゲート      -----------------------------------------------------------------
        //--- イベント        -----------------------------------------------------------------
    }
}
