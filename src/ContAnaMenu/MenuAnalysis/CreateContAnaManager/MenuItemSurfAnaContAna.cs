/*
 * Menu item that runs surface-data analysis and component analysis together for a
 * DualParentFormData. Three menu lists are injected through the IMenuItemSurfAnaContAna setters.
 * GetCommand selects each child form in turn, runs every item of the matching list and merges
 * their commands into one CommandArray; the general settings decide whether surface or component
 * work comes first, and the dialog surface list is used when auto-run display is set. It then
 * saves the analysis environment settings, applies or offers layout reflection, and fires
 * double-click behaviour on every nested command. On a TimsException, the commands built so far
 * are registered with the active document through AddUndoCommand before the exception is rethrown.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.Document.File.DsdData;
using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager
{
    public class MenuItemSurfAnaContAna : MenuItemBase, IMenuItemCmdDocument, IMenuItemSurfAnaContAna
    {
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        List<IMenuItemCmdDocument> moSurfList;               //面データ解析メニュープロバイダからセットされる
        List<IMenuItemCmdDocument> moSurfListDialog;               //面データ解析メニュープロバイダからセットされる
        List<IMenuItemCmdDocument> moContList;      //コンポーネント解析メニュープロバイダからセットされる

        #region IMenuItemSurfAnaContAna メンバ

        /// <summary>
        /// The setters only store the reference. A list left unset stays null, and
        /// ExecuteChildMenuItem then selects the child form without running any items.
        /// </summary>
        public void SurfList(List<IMenuItemCmdDocument> oList)
        {
            moSurfList = oList;
        }

        public void SurfListDialog(List<IMenuItemCmdDocument> oList)
        {
            moSurfListDialog = oList;
        }

        public void ContList(List<IMenuItemCmdDocument> oList)
        {
            moContList = oList;
        }

        #endregion

        /// <summary>
        ///	コンストラクタ
        /// </summary>
        public MenuItemSurfAnaContAna()
            : base("Res_SurfContAna", E_Menu.Component, "W", false, "Res_SurfContAnaExplanation", "I0002000",E_ToolbarCategory.None)
        {
        }

        /// <summary>
        ///合成線分析メニュー、コンポーネント系メニューのデフォルトコマンドを取得するメソッド
        /// </summary>
        /// <remarks>
        /// <UL>
        /// <LI>合成線分析メニュー,コンポーネント系メニューで使用します。</LI>
        /// </UL>
        /// </remarks>
        public IUndoCommand GetCommand(DocumentControl oDocumentControl)
        {
            moTimsLog.Debug("GetCommand");
            CommandArray oCommandArray = null;
            // The selection must be a DualParentFormData, because its child surface and component
            // forms are what the menu lists run against.
            DualParentFormData oDualParentFormData
                = oDocumentControl.SelectFormData as DualParentFormData;

            try
            {
                //面データ解析,コンポーネント系のコマンドを生成する
                oCommandArray = new CommandArray(true);
                // Example: with IsCreateSurfDataFirst true and IsAutoRunSurfCondDisp false,
                // commands from moSurfList come first and moContList second; with
                // IsCreateSurfDataFirst false, the component commands come first. In either order,
                // the dialog list replaces moSurfList whenever auto-run display is set.
                if (GeneralSettingCond.GetInstance.DualCreateAnaDataCond.IsCreateSurfDataFirst)
                {
                    //表面解析データの作成を最初に行う
                    if (GeneralSettingCond.GetInstance.DualDisplayItemCond.IsAutoRunSurfCondDisp)
                    {
                        ExecuteChildMenuItem(oCommandArray, oDualParentFormData.ChildSurfFormData, moSurfListDialog);
                    }
                    else
                    {
                        ExecuteChildMenuItem(oCommandArray, oDualParentFormData.ChildSurfFormData, moSurfList);
                    }
                    ExecuteChildMenuItem(oCommandArray, oDualParentFormData.ChildContFormData, moContList);
                }
                else
                {
                    //表面解析データの作成を最後に行う
                    ExecuteChildMenuItem(oCommandArray, oDualParentFormData.ChildContFormData, moContList);
                    if (GeneralSettingCond.GetInstance.DualDisplayItemCond.IsAutoRunSurfCondDisp)
                    {
                        ExecuteChildMenuItem(oCommandArray, oDualParentFormData.ChildSurfFormData, moSurfListDialog);
                    }
                    else
                    {
                        ExecuteChildMenuItem(oCommandArray, oDualParentFormData.ChildSurfFormData, moSurfList);
                    }
                }

                // 解析時の環境設定データを退避しておく。 AnalysisSystemTableに入っている
                SystemControl.AnalysisSystemTable.SetGeneralInfo();
                // Layout reflection here reads the dual general settings, not the single-form
                // layout settings.
                DisplayItemsGeneralInfo oInfo =
                    ContAnaSystemCond.GetInstance.GeneralSettingDualCond.ConvertDisplayItemsGeneralInfo();

                if (oInfo.GeneralSetLayoutInfo.IsSelectedLayout)
                {
                    List<IFormData> lstIFormData = new List<IFormData>();
                    // Each top-level command in the array must be a CommandCreateFormData at this
                    // point, since its FormData is read directly to build the list checked against
                    // the layout.
                    foreach (IUndoCommand oUndoCommand in oCommandArray.CommandList)
                    {
                        CommandCreateFormData oCreateFormData
                            = oUndoCommand as CommandCreateFormData;
                        lstIFormData.Add(oCreateFormData.FormData);
                    }
                    // When CheckData fails, the user is asked whether to continue. On Yes, display
                    // items are made per form, from the component list for ContAna forms and from
                    // the surface list for all others; on No, nothing more is added. When
                    // CheckData passes, the stored layout is applied to the whole array instead.
                    if (!DualLayoutRefrectAccesser.CheckData(lstIFormData, oDocumentControl))
                    {
                        if (TimsMessageBox.ShowYesNoDialog("Res_LayoutReflection", "Q0407003"))
                        {
                            foreach (IFormData oFormData in lstIFormData)
                            {
                                if (oFormData.AnalysisFormDataType == E_AnalysisFormDataType.ContAna)
                                {
                                    MakeDualDisplayItem(oCommandArray, oFormData, moContList);
                                }
                                else
                                {
                                    MakeDualDisplayItem(oCommandArray, oFormData, moSurfList);
                                }
                            }
                        }
                    }
                    else
                    {
                        DualLayoutRefrectAccesser.ExecuteReflect(oCommandArray, oDocumentControl);
                    }
                }
                
                //面データ解析,コンポーネント系,双方向の各フォームで同時にダブルクリックしたときのような動作を行う
                ExecuteDblClick(oCommandArray);
            }
            catch (TimsException)
            {
                // Partial work is kept for undo rather than discarded: commands already gathered
                // are handed to the active document before the rethrow, while an empty array is
                // dropped.
                if (oCommandArray.CommandList.Count > 0)
                {
                    DocumentManager.ActiveDocument.AddUndoCommand(oCommandArray);
                }
                throw;
            }

            return oCommandArray;
        }

        /// <summary>
        /// Walks the command tree depth first. A nested CommandArray has its children fired before
        /// the array itself is checked as IDblClickCommand, so a command that is both gets its
        /// children handled first.
        /// </summary>
        private void ExecuteDblClick(CommandArray oCommandArray)
        {
            foreach (IUndoCommand oUndoCommand in oCommandArray.CommandList)
            {
                CommandArray oTempCommandArray = oUndoCommand as CommandArray;
                if (oTempCommandArray != null)
                {
                    ExecuteDblClick(oTempCommandArray);
                }

                IDblClickCommand oDblClickCommand = oUndoCommand as IDblClickCommand;
                if (oDblClickCommand != null)
                {
                    oDblClickCommand.DblClick();
                }
            }
        }

        /// <summary>
        /// Leaves the active document's selection on oChildForm. Each menu item's GetCommand
        /// receives DocumentManager.ActiveDocument, not the control passed to the outer GetCommand.
        /// </summary>
        private void ExecuteChildMenuItem(CommandArray oCommandArray, IChildFormData oChildForm,List<IMenuItemCmdDocument> oMenuList)
        {
            //フォームの選択状態を切り替える
            DocumentManager.ActiveDocument.SelectFormData = oChildForm as IFormData;

            //解析とコンポーネントの各メニューを実行する
            if (oMenuList != null)
            {
                // Each item returns a CommandArray whose direct children are appended one by one,
                // instead of the array being nested as a whole.
                foreach (IMenuItemCmdDocument oMenuItem in oMenuList)
                {
                    IUndoCommand oUndoCommand
                        = oMenuItem.GetCommand(DocumentManager.ActiveDocument);
                    // A null command ends the whole list, not just this item: later menu items are
                    // skipped, and commands already appended stay in oCommandArray.
                    if (oUndoCommand == null)
                    {
                        // 生成に失敗したと判断し、処理しない。
                        return;
                    }
                    CommandArray oCommandArray1 = oUndoCommand as CommandArray;
                    foreach (IUndoCommand oUndo in oCommandArray1.CommandList)
                    {
                        oCommandArray.Add(oUndo);
                    }
                }
            }
        }

        /// <summary>
        /// Counterpart of ExecuteChildMenuItem for the path where the user accepted the layout
        /// prompt. It selects the form, then lets only items implementing
        /// IMenuItemMakeDualDisplayItem contribute and skips the others silently; a null result
        /// stops the rest of the list.
        /// </summary>
        private void MakeDualDisplayItem(CommandArray oCommandArray, IFormData oAnalysisData, List<IMenuItemCmdDocument> oMenuList)
        {
            DocumentManager.ActiveDocument.SelectFormData = oAnalysisData;
            if (oMenuList != null)
            {
                foreach (IMenuItemCmdDocument oMenuItem in oMenuList)
                {
                    IMenuItemMakeDualDisplayItem oContAnaMenu = oMenuItem as IMenuItemMakeDualDisplayItem;
                    if (oContAnaMenu != null)
                    {
                        IUndoCommand oUndoCommand = oContAnaMenu.MakeDualDisplayItem(DocumentManager.ActiveDocument);
                        if (oUndoCommand == null)
                        {
                            return;
                        }
                        CommandArray oCommandArray1 = oUndoCommand as CommandArray;
                        foreach (IUndoCommand oUndo in oCommandArray1.CommandList)
                        {
                            oCommandArray.Add(oUndo);
                        }
                    }
                }
            }
        }
    }
}
