/*
 * Undoable command that applies two tri-state choices, manual recalculation and revival, together
 * with a label to every calculation data in a result group. The constructor takes the label
 * already set on the group as the new one and the old label from the caller. For each choice that
 * is not Indeterminate, it also stores every member's current flag in list order. Execute writes
 * the choices only to members whose DisplayMode is true. Undo writes the stored flags back by
 * index and restores the old label. Both end by notifying the manager, syncing the active process
 * and redrawing.
 */
using System.Collections.Generic;
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ChangeCalcCond
{
    /// <summary>
    /// 計算条件変更コマンド　複数用
    /// </summary>
    public class CommandChangeGroupCalcCond : AbstractUndoCommand
    {
        //--- 定数定義    ---------------------------------------------------------------------
        //--- メンバ変数  ---------------------------------------------------------------------
        #region privateメンバ変数
        /// <summary>作用を受けるフレーム</summary>
        private FrameContAna moFrameContAna;
        /// <summary>計算条件変更を施される要素</summary>
        private ResultGroupElement moTargetProcess;
        /// <summary>前のラベル名</summary>
        private string msOldLabelName;
        /// <summary>編集後のラベル名</summary>
        private string msEditLabelName;
        /// <summary>手動計算か、自動計算かの操作が施されているか</summary>
        private CheckState meCheckState;
        /// <summary>設定の修復操作を行っているか</summary>
        private CheckState meCheckStateRevival;
        /// <summary>手動計算か、自動計算かの状態</summary>
        private List<bool> moManualStateList = new List<bool>();
        /// <summary>設定の修復操作を行っているか</summary>
        private List<bool> moRevivalStateList = new List<bool>();
        #endregion

        //--- メンバ関数  ---------------------------------------------------------------------

        #region コンストラクタ、初期化関数
        /// <summary>
        /// CommandChangeCalcCondコンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">作用を受けるフレーム</param>
        /// <param name="oResultGroupElement">計算条件変更を施される要素</param>
        /// <param name="sOldLabelName">変更前のラベル名</param>
        /// <param name="eCheckState">手動計算か、自動計算かのCheckState</param>
        /// <param name="eCheckStateRevival">計算値初期化か、前回値維持かのCheckState</param>
        public CommandChangeGroupCalcCond(FrameContAna oFrameContAna, ResultGroupElement oResultGroupElement, 
            string sOldLabelName, CheckState eCheckState, CheckState eCheckStateRevival)
		{
            // Its ContAnaManager is used for notification and syncing, and the frame is redrawn
            // after each Execute and Undo.
            this.moFrameContAna = oFrameContAna;

            // 対象要素
            this.moTargetProcess = oResultGroupElement;

            // Restored by Undo.
            this.msOldLabelName = sOldLabelName;
            // Read from the group now, so the caller must already have set the new label on the
            // group. Execute assigns it again, which is what makes a redo after Undo work.
            this.msEditLabelName = moTargetProcess.Label;
            // Indeterminate means this choice was not changed. In that case no snapshot is taken
            // and Execute leaves the flag alone.
            this.meCheckState = eCheckState;

            // 手動計算か、自動計算かの状態を保持しておく
            if (this.meCheckState != CheckState.Indeterminate)
            {
                // Every member is recorded, including those that Execute will skip, so list
                // positions match ResultCalcDataList one to one.
                foreach (IResultCalcData oCalcData in oResultGroupElement.ResultCalcDataList)
                {
                    // Stored in list order. Undo restores by index i, so the group's member order
                    // must stay the same until Undo runs.
                    this.moManualStateList.Add(oCalcData.RecalcCond.RecalcManualFlag);
                }
            }

            // 計算結果修復を行うかの状態を保存しておく
            this.meCheckStateRevival = eCheckStateRevival;
            // When the revival choice is Indeterminate, its list stays empty and Undo restores no
            // revival flags.
            if (this.meCheckStateRevival != CheckState.Indeterminate)
            {
                // As with the manual flags, all members are recorded so that indices line up with
                // ResultCalcDataList.
                foreach (IResultCalcData oCalcData in oResultGroupElement.ResultCalcDataList)
                {
                    // Captured before Execute changes anything. Undo copies these values back.
                    this.moRevivalStateList.Add(oCalcData.RecalcCond.RecalcDispSetRevivalFlag);
                }
            }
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

            // Indeterminate means the choice was not changed, so the manual flags are left
            // untouched.
            if (meCheckState != CheckState.Indeterminate)
            {
                //計算条件設定変更
                foreach (IResultCalcData oCalcData in moTargetProcess.ResultCalcDataList)
                {
                    // 操作した計算データが表示されているかどうか判定する
                    // 表示モードを取得し、表示フラグを変更
                    if (oCalcData.RecalcCond.DisplayMode)
                    {
                        // チェックボックス状態で判定
                        if (meCheckState == CheckState.Checked)
                        {
                            // Checked maps to true for displayed members only. For example,
                            // members A (DisplayMode true) and B (DisplayMode false), both false
                            // before: Checked sets A to true and B stays false.
                            oCalcData.RecalcCond.RecalcManualFlag = true;
                        }
                        else
                        {
                            // Any state that is not Checked reaches here; because of the outer
                            // check, that can only be Unchecked.
                            oCalcData.RecalcCond.RecalcManualFlag = false;
                        }
                    }
                }
            }

            // 計算値復元の操作が行われているか
            if (this.meCheckStateRevival != CheckState.Indeterminate)
            {
                // The same pattern as the manual flags, applied independently, so one choice can
                // change while the other stays Indeterminate.
                foreach (IResultCalcData oCalcData in moTargetProcess.ResultCalcDataList)
                {
                    // 操作した計算データが表示されているかどうか判定する
                    // 表示モードを取得し、表示フラグを変更
                    if (oCalcData.RecalcCond.DisplayMode)
                    {
                        // チェックボックス状態で判定
                        if (meCheckStateRevival == CheckState.Checked)
                        {
                            // Checked turns revival on for displayed members.
                            oCalcData.RecalcCond.RecalcDispSetRevivalFlag = true;
                        }
                        else
                        {
                            // Unchecked turns revival off for displayed members only.
                            oCalcData.RecalcCond.RecalcDispSetRevivalFlag = false;
                        }
                    }
                }
            }

            // 対象要素にラベル付加
            moTargetProcess.Label = msEditLabelName;

            // Runs after both flag updates and the label change, so listeners see the finished
            // state.
            moFrameContAna.ContAnaManager.OnChangeProcessList();
            // Synchronizes the active process before the redraw.
            moFrameContAna.ContAnaManager.MakeSameActiveProcess();
            // Redraws last.
            moFrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void Undo()
        {
            // Writes a debug log entry naming this entry point.
            moTimsLog.Debug("Undo");

            //計算条件設定変更
            for (int i = 0; i < moManualStateList.Count; i++)
            {
                // Writes back every recorded member, including members that Execute skipped. Those
                // get their unchanged value again. In the example above, A returns to false and B
                // stays false.
                moTargetProcess.ResultCalcDataList[i].RecalcCond.RecalcManualFlag = moManualStateList[i];
            }
            for (int i = 0; i < moRevivalStateList.Count; i++)
            {
                // Runs zero times when the revival choice was Indeterminate at construction.
                moTargetProcess.ResultCalcDataList[i].RecalcCond.RecalcDispSetRevivalFlag = moRevivalStateList[i];
            }

            // 対象要素にラベル付加
            moTargetProcess.Label = msOldLabelName;

            // Ends with the same notify, sync and redraw sequence as Execute.
            moFrameContAna.ContAnaManager.OnChangeProcessList();
            moFrameContAna.ContAnaManager.MakeSameActiveProcess();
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
            // The frame used for managing and redrawing.
            get { return moFrameContAna; }
        }

        #endregion

        //--- 構造体          -----------------------------------------------------------------

        //--- クラス          -----------------------------------------------------------------

        //--- デリゲート      -----------------------------------------------------------------

        //--- イベント        -----------------------------------------------------------------
        /// <summary>ログ</summary>
        private static readonly TimsLogger moTimsLog
            = TimsLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

    }
}
