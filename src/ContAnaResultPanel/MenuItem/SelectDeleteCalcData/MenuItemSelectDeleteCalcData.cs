/*
 * Deletes the calculation result that was chosen in the result list, but only after the user
 * confirms a yes/no prompt. For a group element, every result in the group is deleted one at a
 * time through the manager's SelectProcessDelete, and then the group itself is removed. A single
 * result is deleted directly. In both cases the manager's process list is then refreshed and the
 * active process realigned, the document is marked changed, and the undo/redo buffer is cleared
 * after the deletion.
 */
using System.Collections.Generic;
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.SelectDeleteCalcData
{
    /// <summary>
    /// 結果一覧で選択した演算結果データの削除メニュー項目処理クラス。
    /// </summary>
    public class MenuItemSelectDeleteCalcData : ContAna.MenuItem.ContAnaMenuItemBase, ContAna.MenuItem.IMenuItemFrameResult
    {
        #region 保持
        /// <summary>
        /// Logger bound by reflection to this class's declaring type.
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        /// <summary>
        /// 結果一覧で選択した演算結果データの削除メニュー項目処理クラスのコンストラクタ。
        /// </summary>
        public MenuItemSelectDeleteCalcData()
            : base("Res_SelectDeleteCalcResult", "", false, "I0108050")
        {
        }

        /// <summary>
        /// メニュー処理実行。
        /// </summary>
        /// <param name="oFrameContAna">実行コンテキスト。</param>
        /// <param name="oResultCalcData">実行対象 演算結果一覧データ。</param>
        public void Execute(FrameContAna oFrameContAna, IResultCalcData oResultCalcData)
        {
            moTimsLog.Debug("Execute");
            // ShowYesNoDialog returns false when the user declines, and then nothing is deleted or
            // refreshed.
            if (!TimsMessageBox.ShowYesNoDialog("Res_ContAna", "Q0108050"))
            {
                return;
            }

            if (oResultCalcData.IsGroupElement)
            {
                #region グループが持つ演算結果をすべて削除
                if (oResultCalcData.ResultCalcDataList.Count > 0)
                {
                    // 削除対象のインデックス取得
                    List<int> oIndexList = new List<int>();
                    foreach (IResultCalcData oDeleteResultCalcData in oResultCalcData.ResultCalcDataList)
                    {
                        // Looks up each group member's position in the manager's result list, so
                        // the deletions can be ordered by that position and not by their order in
                        // the group.
                        oIndexList.Add(oFrameContAna.ContAnaManager.ContAnaProcessResultList.IndexOf((BaseContAnaProcess)oDeleteResultCalcData));
                    }
                    oIndexList.Sort();

                    // リスト内のデータを削除
                    List<IResultCalcData> olistResultCalcData = new List<IResultCalcData>();
                    // After sorting ascending, walking backwards collects the results in
                    // descending list order. For example, indices 5, 2, 7 sort to 2, 5, 7 and are
                    // collected as 7, 5, 2.
                    for (int i = oIndexList.Count - 1; i >= 0; i--)
                    {
                        olistResultCalcData.Add(oFrameContAna.ContAnaManager.ContAnaProcessResultList[oIndexList[i]]);
                    }

                    // Deletes from this separate copy, so neither the group's list nor the
                    // manager's list is being enumerated while SelectProcessDelete runs.
                    foreach (IResultCalcData oResultCalcData2 in olistResultCalcData)
                    {
                        oFrameContAna.ContAnaManager.SelectProcessDelete(oFrameContAna, (BaseContAnaProcess)oResultCalcData2);
                    }
                }
                #endregion
                
                // The group is removed only after its members have been deleted. A group with no
                // members skips the loop and is still removed.
                oFrameContAna.ContAnaManager.ResultGroupManager.RemoveGroup(oResultCalcData);
            }
            else
            {
                oFrameContAna.ContAnaManager.SelectProcessDelete(oFrameContAna, (BaseContAnaProcess)oResultCalcData);
            }

            // The refresh, realignment and change flag run once, after all deletions, for both the
            // group and the single-result branches.
            oFrameContAna.ContAnaManager.OnChangeProcessList();
            oFrameContAna.ContAnaManager.MakeSameActiveProcess();
            DocumentManager.ActiveDocument.SetDocumentChanged();

            #region Undo／Redoのバッファクリア
            DocumentManager.ActiveDocument.UndoRedoManager.UndoRedoBufferClear();
            #endregion
        }
    }
}
