/*
 * Applies edited dimension-line display defaults as an undoable command. The constructor takes two
 * default-condition lists (old and edited) and two calc-result application conditions (old and
 * edited). Only when the edited condition has ApplyCalcResult set does it also snapshot the
 * display info of every existing analysis result. Execute saves the edited defaults, rebuilds the
 * dimension-line lists of each snapshotted result from a freshly created process, hands the result
 * back, then redraws the result layer and refreshes the frame. Undo resaves the old conditions and
 * hands the untouched snapshots back, so the command must be constructed before Execute runs.
 */
using System;
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.DimensionLineDisplaySetting
{
    /// <summary>
    /// 寸法線の表示条件を保持する <see cref="ContAnaProcessDefaultCond"/> の
    /// 保存・読み出し操作を行う Command
    /// </summary>
    public class CommandDimensionLineDisplaySetting : AbstractUndoCommand
    {
        #region フィールド

        /// <summary>
        /// ロギング用インスタンス
        /// </summary>
        private static readonly TimsLogger moTimsLog
            = TimsLogger.GetLogger(
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>解析フレーム</summary>
        private readonly FrameContAna moFrameContAna;

        /// <summary>編集された処理条件リスト</summary>
        private readonly List<ContAnaProcessDefaultCond> moEditDefaultCondList;

        /// <summary>元の処理条件リスト</summary>
        private readonly List<ContAnaProcessDefaultCond> moOldDefaultCondList;

        /// <summary>編集された計算結果適用条件</summary>
        private readonly ApplyCalcResultCond moNewApplyCalcResultCond;

        /// <summary>元の計算結果適用条件</summary>
        private readonly ApplyCalcResultCond moOldApplyCalcResultCond;

        /// <summary>元 のリスト</summary>
        private List<ElementDisplayInfo> moOldElementDisplayInfoList =
            new List<ElementDisplayInfo>();

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="oFrameContAna">解析フレーム</param>
        /// <param name="oDefaultCondList">保存前のデフォルト値</param>
        /// <param name="oEditCondList">編集したデフォルト値</param>
        public CommandDimensionLineDisplaySetting(
            FrameContAna oFrameContAna,
            List<ContAnaProcessDefaultCond> oDefaultCondList,
            List<ContAnaProcessDefaultCond> oEditCondList,
            ApplyCalcResultCond oDefaultApplyCalcResultCond,
            ApplyCalcResultCond oEditApplyCalcResultCond
            )
        {
            moFrameContAna = oFrameContAna;

            moEditDefaultCondList = oEditCondList;
            moOldDefaultCondList = oDefaultCondList;

            moNewApplyCalcResultCond = oEditApplyCalcResultCond;
            moOldApplyCalcResultCond = oDefaultApplyCalcResultCond;

            // The snapshot is taken only when the edited condition asks to apply to calculated
            // results, and Execute and Undo test this same flag before reading the list.
            if (moNewApplyCalcResultCond.ApplyCalcResult)
            {
                foreach (BaseContAnaProcess baseContAnaProcess in moFrameContAna.ContAnaManager.ContAnaProcessResultList)
                {
                    // One entry per result, in list order, so entry i is read back by the same
                    // index i against ContAnaProcessResultList in Execute and Undo.
                    this.moOldElementDisplayInfoList.Add(baseContAnaProcess.MakeGetElementDisplayInfo());
                }
            }

        }

        #endregion コンストラクタ

        /// <summary>
        /// DisplayInfoを設定に戻す
        /// </summary>
        /// <param name="oDefaultDisplayInfo"></param>
        /// <param name="oElementDisplayInfo"></param>
        private void DisplayInfoSetDefault(
            ElementDisplayInfo oDefaultDisplayInfo,
            ElementDisplayInfo oElementDisplayInfo)
        {
            // The count is read before clearing, so the target keeps its original number of
            // dimension-line entries and that many are copied by index from the default; a target
            // holding 3 entries receives default entries 0, 1 and 2.
            int iListCount = oElementDisplayInfo.DimensionLineDisplayInfoList.Count;

            oElementDisplayInfo.DimensionLineDisplayInfoList.Clear();
            oElementDisplayInfo.DimensionLineCondList.Clear();

            for (int i = 0; i < iListCount; i++)
            {
                // Display info entries are added as the same objects the default holds, while the
                // conditions below are added as Clone() results.
                oElementDisplayInfo.DimensionLineDisplayInfoList.Add(
                    oDefaultDisplayInfo.DimensionLineDisplayInfoList[i]);

                // A null condition is kept as a null entry so the display info list and the
                // condition list stay aligned by index.
                if (oDefaultDisplayInfo.DimensionLineCondList[i] != null)
                {
                    oElementDisplayInfo.DimensionLineCondList.Add(
                        oDefaultDisplayInfo.DimensionLineCondList[i].Clone());
                }
                else
                {
                    oElementDisplayInfo.DimensionLineCondList.Add(null);
                }
            }
        }

        #region Command実装

        /// <summary>
        /// Command実行
        /// </summary>
        public override void Execute()
        {
            moTimsLog.Debug("Execute");

            // 新しい表示条件（デフォルト値）を保存する
            foreach (ContAnaProcessDefaultCond oCond in moEditDefaultCondList)
            {
                // The edited defaults are stored before any process is recreated below, so the
                // display info built from CreateContAnaProcess is made after the new defaults are
                // saved.
                oCond.SaveDefaultDimensionLineDisplay();
            }

            this.moNewApplyCalcResultCond.SaveDefault();



            // 解析プロセスの判定表示条件を更新する。
            if (this.moNewApplyCalcResultCond.ApplyCalcResult)
            {
                for (int i = 0; i < moFrameContAna.ContAnaManager.ContAnaProcessResultList.Count; i++)
                {
                    // Results whose snapshot entry is null keep their current display info.
                    if (this.moOldElementDisplayInfoList[i] != null)
                    {
                        // Work on a clone so the snapshot in moOldElementDisplayInfoList stays
                        // unchanged for Undo.
                        var element_display_info = this.moOldElementDisplayInfoList[i].Clone();
                        // A new process is created from the stored result only to read its display
                        // info, which supplies the dimension-line settings copied into the clone.
                        var baseContAnaProcess = this.moFrameContAna.ContAnaManager.ContAnaProcessResultList[i].CreateContAnaProcess();
                        var element_display_info_current = baseContAnaProcess.MakeGetElementDisplayInfo();

                        // Only the dimension-line lists are replaced; every other part of the
                        // cloned snapshot is kept as it was.
                        this.DisplayInfoSetDefault(element_display_info_current, element_display_info);

                        // The child count comes from the clone and the same index j is used on the
                        // fresh info's children, so child j is paired with child j.
                        for (int ii = element_display_info.ElementDisplayInfoList.Count, j = 0; j < ii; j++)
                        {
                            this.DisplayInfoSetDefault(
                                element_display_info_current.ElementDisplayInfoList[j],
                                element_display_info.ElementDisplayInfoList[j]);
                        }

                        //解析結果をセットする
                        moFrameContAna.ContAnaManager.ContAnaProcessResultList[i]
                            .SetElementDisplayInfo(element_display_info);
                    }
                }
            }

            // The result layer is redrawn only after all results are updated; the active process
            // and the frame display are refreshed after that, in this order.
            this.moFrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.ResultLayer);

            //カーソル座標に選択された解析プロセスを新しい解析プロセスで更新する。
            moFrameContAna.ContAnaManager.MakeSameActiveProcess();
            //解析データ加工変更された場合解析正常判定を再表示する。
            moFrameContAna.FrameContAnaDisplayFrame();

            
        }

        /// <summary>
        /// Command編集可能かどうか？
        /// </summary>
        /// <returns>編集可能の場合true, 否false</returns>
        public override bool IsEdit()
        {
            return true;
        }

        /// <summary>
        /// Commandを取り消す
        /// </summary>
        public override void Undo()
        {
            moTimsLog.Debug("Undo");

            // 元の表示条件（デフォルト値）を保存し直す
            foreach (ContAnaProcessDefaultCond oCond in moOldDefaultCondList)
            {
                // The old list holds the values loaded before the dialog was opened, so resaving
                // it puts back the defaults in effect at that time.
                oCond.SaveDefault();
            }

            this.moOldApplyCalcResultCond.SaveDefault();

            // 解析プロセスの判定表示条件を更新する。
            if (this.moNewApplyCalcResultCond.ApplyCalcResult)
            {
                // The original snapshots, not clones, are handed back to each result; the flag
                // test matches the constructor, so the list is read only when it was filled.
                for (int i = 0; i < moFrameContAna.ContAnaManager.ContAnaProcessResultList.Count; i++)
                {
                    //解析結果をセットする
                    moFrameContAna.ContAnaManager.ContAnaProcessResultList[i]
                        .SetElementDisplayInfo(this.moOldElementDisplayInfoList[i]);
                }
            }

            this.moFrameContAna.ContAnaManager.OnUpdateLayerDraw(E_LayerDrawFlag.ResultLayer);

            //カーソル座標に選択された解析プロセスを新しい解析プロセスで更新する。
            moFrameContAna.ContAnaManager.MakeSameActiveProcess();
            //解析データ加工変更された場合解析正常判定を再表示する。
            moFrameContAna.FrameContAnaDisplayFrame();
        }

        /// <summary>
        /// 他のフレームの描画処理をクリアするかどうかのフラグ
        /// </summary>
        public override bool IsSelectFrameClear
        {
            get { return true; }
        }

        /// <summary>
        /// 対象フレームを返す。
        /// </summary>
        public override Frame TargetFrame
        {
            // Returns the analysis frame passed to the constructor.
            get { return moFrameContAna; }
        }

        #endregion Command実装
    }
}
