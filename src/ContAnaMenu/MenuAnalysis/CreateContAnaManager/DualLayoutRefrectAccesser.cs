/*
 * Applies the dual-mode automatic layout to the commands built for a dual operation, and checks
 * form data against the same layout settings. ExecuteReflect refreshes the analysis system table's
 * general information and reads the dual general settings. When a layout has been selected, it
 * strips double-click commands from the command array tree, runs MenuItemLayoutReflectionAuto with
 * DualType set, and then clears the array. A static flag, shared by every caller, records whether
 * the last ExecuteReflect reached the layout step.
 */
using System.Collections.Generic;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.Page.LayoutReflection;
using Brasanor.Selrazo.Tims.SystemController;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager
{
    /// <summary>
    /// レイアウト反映アクセス
    /// </summary>
    public static class DualLayoutRefrectAccesser
    {
        /// <summary>
        /// 実行したかどうか
        /// </summary>
        private static bool mtIsExecute;

        /// <summary>
        /// 実行したかどうかの取得
        /// </summary>
        public static bool IsExecute
        {
            get
            {
                return mtIsExecute;
            }
        }

        /// <summary>
        /// レイアウト反映処理の実行
        /// </summary>
        /// <param name="oCommandArray">コマンド</param>
        /// <param name="oDocumentControl">ドキュメントコントロール</param>
        public static void ExecuteReflect(CommandArray oCommandArray, DocumentControl oDocumentControl)
        {
            // Reset first, so IsExecute never reports the result of an earlier run.
            mtIsExecute = false;
            
            // SetGeneralInfo runs before the dual settings are converted, and it runs even when
            // the method returns early below.
            SystemControl.AnalysisSystemTable.SetGeneralInfo();
            DisplayItemsGeneralInfo oGeneralTable = ContAnaSystemCond.GetInstance.GeneralSettingDualCond.ConvertDisplayItemsGeneralInfo();

            // レイアウト情報設定画面を一度も設定せずOKを押した場合
            if (!oGeneralTable.GeneralSetLayoutInfo.IsSelectedLayout)
            {
                mtIsExecute = false;
                return;
            }

            mtIsExecute = true;

            // 既に作成済みのダブルクリックコマンドがあるならば削除しておく
            DeleteDoubleClickCommands(oCommandArray);

            // オートレイアウトを実行
            MenuItemLayoutReflectionAuto of = new MenuItemLayoutReflectionAuto(oCommandArray, oDocumentControl, oGeneralTable.GeneralSetLayoutInfo);
            of.DualType = true;

            of.Execute();

            // 一旦クリアする
            oCommandArray.Clear();

            oCommandArray.ClearBuffer = true;
        }

        /// <summary>
        /// レイアウト反映前のデータチェック
        /// </summary>
        /// <param name="oFormDataList">帳票データのリスト</param>
        /// <param name="oDocumentControl">ドキュメントコントロール</param>
        /// <returns>成否</returns>
        public static bool CheckData(List<IFormData> oFormDataList, DocumentControl oDocumentControl)
        {
            DisplayItemsGeneralInfo oGeneralTable = ContAnaSystemCond.GetInstance.GeneralSettingDualCond.ConvertDisplayItemsGeneralInfo();
            // Built with no command array, since only CheckData is called on it.
            MenuItemLayoutReflectionAuto of = new MenuItemLayoutReflectionAuto(null, oDocumentControl, oGeneralTable.GeneralSetLayoutInfo);
            of.DualType = true;

            return of.CheckData(oFormDataList);
        }

        /// <summary>
        /// ダブルクリックコマンドの削除（入れ子のコマンド配列も対象）
        /// </summary>
        /// <param name="oCommandArray">コマンド</param>
        private static void DeleteDoubleClickCommands(CommandArray oCommandArray)
        {
            // Matches are gathered first and removed afterwards, so CommandList is not changed
            // while foreach is walking it.
            List<IUndoCommand> toRemoveCommandList = new List<IUndoCommand>();

            foreach (IUndoCommand undoCommand in oCommandArray.CommandList)
            {
                if (undoCommand as IDblClickCommand != null)
                {
                    toRemoveCommandList.Add(undoCommand);
                }
            }

            for (int count = 0; count < toRemoveCommandList.Count; count++)
            {
                oCommandArray.CommandList.Remove(toRemoveCommandList[count]);
            }

            // Nested arrays are visited after this level's removals and searched recursively to
            // any depth, so removed commands are never searched themselves.
            for (int count = 0; count < oCommandArray.CommandList.Count; count++)
            {
                CommandArray oCommandArrayInner = oCommandArray.CommandList[count] as CommandArray;
                if (oCommandArrayInner != null)
                {
                    DeleteDoubleClickCommands(oCommandArrayInner);
                }
            }
        }
    }
}
