/*
 * Records one edit of the result group arrangement as an undoable command. The constructor takes
 * four snapshots: the incoming group manager, a clone of the frame's current manager, the current
 * element-label transaction, and the expand flags and group labels for both states. Execute and
 * Undo each copy one state into the frame's live manager. They then reapply the matching flags and
 * labels by position, redo or undo the label transaction, and refresh the process list and
 * display.
 */
using System.Collections.Generic;
using System.Reflection;

using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Command;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.ResultGroupEdit
{
    /// <summary>
    /// リザルトグループ編集のUndo/Redo対応クラス
    /// </summary>
    public class CommandResultGroupEdit : AbstractUndoCommand
    {
        #region フィールド
        /// <summary>
        /// TIMSログ出力クラス
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Frame whose ContAnaManager is overwritten by Execute and Undo; it is also what
        /// TargetFrame reports.
        /// </summary>
        readonly private ContAnaFrame.FrameContAna moFrameContAna;   ///< 判定ツールフレーム

        /// <summary>
        /// リザルトグループ情報New
        /// </summary>
        private ResultGroupManager moNewResultGroupManager;

        /// <summary>
        /// リザルトグループ情報Old
        /// </summary>
        private ResultGroupManager moOldResultGroupManager;

        /// <summary>
        /// ユーザ指定要素名管理New
        /// </summary>
        private ElementLabelManagerTransaction moElemName;

        /// <summary>
        /// リザルトツリーの全項目を展開 New
        /// </summary>
        private List<bool> moExpandNewList = new List<bool>();

        /// <summary>
        /// リザルトツリーの全項目を展開 Old
        /// </summary>
        private List<bool> moExpandOldList = new List<bool>();

        /// <summary>
        /// 計測グループの名前New
        /// </summary>
        private List<string> moGroupLabelNameNewList = new List<string>();

        /// <summary>
        /// 計測グループの名前Old
        /// </summary>
        private List<string> moGroupLabelNameOldList = new List<string>();
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">判定ツールフレーム</param>
        /// <param name="oResultGroupManager"></param>
        /// <param name="oExpandOldList">リザルトツリーの全項目を展開</param>
        /// <param name="oGroupLabelNameList">計測グループの名前</param>
        public CommandResultGroupEdit(ContAnaFrame.FrameContAna oFrameContAna, ResultGroupManager oResultGroupManager, List<bool> oExpandOldList, List<string> oGroupLabelNameList)
        {
            moFrameContAna = oFrameContAna;
            moNewResultGroupManager = oResultGroupManager;
            // Cloned rather than referenced, because Execute copies the new state into this same
            // live manager and would otherwise overwrite the old snapshot.
            moOldResultGroupManager = oFrameContAna.ContAnaManager.ResultGroupManager.Clone();
            // The label transaction current at construction is kept and later passed to
            // RedoTransaction or UndoTransaction.
            moElemName = oFrameContAna.ContAnaManager.ElementLabelManager.CurrentTransaction;

            // Expand flags are recorded for every entry but labels only for group entries, so the
            // label list is shorter whenever non-group results are present; entries [group,
            // result, group] give three flags and two labels.
            foreach (IResultCalcData oResultCalcData in oResultGroupManager.ResultGroupList)
            {
                moExpandNewList.Add(oResultCalcData.Expand);

                // グループ名の退避
                if (oResultCalcData.IsGroupElement == true)
                {
                    ResultGroupElement oResultGroupElemtnt = oResultCalcData as ResultGroupElement;

                    moGroupLabelNameNewList.Add(oResultGroupElemtnt.Label);
                }
            }

            // The caller's old flags and labels must line up with the manager cloned above, flag
            // by entry and label by group, because Undo indexes them by position.
            moExpandOldList = oExpandOldList;
            moGroupLabelNameOldList = oGroupLabelNameList;
        }

        #region IUndoCommand メンバ

        /// <summary>
        /// Execute
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");

            // Copy runs first so the loop walks the restored list. Each entry's position picks its
            // flag, and each group's rank among groups picks its label, so the list must keep the
            // count and order it had when the lists were captured.
            moFrameContAna.ContAnaManager.ResultGroupManager.Copy(moNewResultGroupManager);

            int nCntGr = 0;
            int nCntGrL = 0;
            foreach (IResultCalcData oResultCalcData in moFrameContAna.ContAnaManager.ResultGroupManager.ResultGroupList)
            {
                oResultCalcData.Expand = moExpandNewList[nCntGr++];

                if (oResultCalcData.IsGroupElement == true)
                {
                    ResultGroupElement oResultGroupElemtnt = oResultCalcData as ResultGroupElement;
                    oResultGroupElemtnt.Label = moGroupLabelNameNewList[nCntGrL++];
                }
            }


            // Element labels are reapplied through the kept transaction; the change notification
            // and redraw come last so they see both the group state and the labels.
            moFrameContAna.ContAnaManager.ElementLabelManager.RedoTransaction(moElemName);

            moFrameContAna.ContAnaManager.OnChangeProcessList();
            moFrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// 編集したか(false:検出ダイアログ表示等に使われない場合がある)
        /// </summary>
        /// <returns></returns>
        public override bool IsEdit()
        {
            // Reports an edit unconditionally, whatever the command changed.
            return true;
        }

        /// <summary>
        /// Undo
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");

            // Mirrors Execute with the cloned old manager and the caller's old lists; the same
            // position rules apply.
            moFrameContAna.ContAnaManager.ResultGroupManager.Copy(moOldResultGroupManager);

            int nCntGr = 0;
            int nCntGrL = 0;
            foreach (IResultCalcData oResultCalcData in moFrameContAna.ContAnaManager.ResultGroupManager.ResultGroupList)
            {
                oResultCalcData.Expand = moExpandOldList[nCntGr++];

                if (oResultCalcData.IsGroupElement == true)
                {
                    ResultGroupElement oResultGroupElemtnt = oResultCalcData as ResultGroupElement;
                    oResultGroupElemtnt.Label = moGroupLabelNameOldList[nCntGrL++];
                }
            }

            // Reverses the same transaction that Execute redoes.
            moFrameContAna.ContAnaManager.ElementLabelManager.UndoTransaction(moElemName);

            moFrameContAna.ContAnaManager.OnChangeProcessList();
            moFrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// UndoCommand開始時にフレーム選択を解除するかを問い合わせる
        /// </summary>
        public override bool IsSelectFrameClear
        {
            get { return true; }
        }

        /// <summary>
        /// 対象となるフレームを返す
        /// </summary>
        public override Frame TargetFrame
        {
            get { return moFrameContAna; }
        }
        #endregion
    }
}
