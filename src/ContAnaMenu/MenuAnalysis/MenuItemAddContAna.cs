/*
 * Base class for component-analysis menu items. A subclass supplies MakeContAnaManager, and
 * GetCommand wraps that command in a CommandArray, then adds display items or applies a saved
 * layout. The dual-mode flag set at construction chooses between dual and single-form general
 * settings for the layout, the display item list and the auto-analysis switch; in dual mode,
 * layout reflection is left to the caller. MakeDualDisplayItem lets a dual driver add display
 * items for a form that already exists. If a TimsException occurs, the partial array is undone and
 * the exception is rethrown.
 */
using System.Collections.Generic;
using System.Reflection;

using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.Page.LayoutReflection;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.LayoutReflection;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using static Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem.DisplayItemsInfo;
using Brasanor.Selrazo.Tims.Document.File.DsdData;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.Log;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis
{
	/// <summary>
	///表示コンポーネント系メニューの抽象クラスです。
	/// </summary>
    public abstract class MenuItemAddContAna : MenuItemBase, IMenuItemCmdDocument, IMenuItemMakeDualDisplayItem
    {
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Fixed at construction. True selects the dual general settings and skips both layout
        /// reflection and the final double-click step in this class.
        /// </summary>
        private bool mtIsDualMode;

		/// <summary>
		/// 指定されたドキュメントからUndoCommandを作成し、このCommandによりターゲットとなるFrameを作成します。
		/// </summary>
        internal abstract IUndoCommand MakeContAnaManager(DocumentControl oDocumentControl);
		
		#region コンストラクタ
        /// <summary>
        ///コンストラクタです
        /// </summary>
        protected MenuItemAddContAna(bool tIsDualMode, string sResKey, E_Menu menuId, string sHotKey, bool tShowDialog, string sExplanationResKey, string sInfoLogID, E_ToolbarCategory eCategory)
            : base(sResKey, menuId, sHotKey, tShowDialog, sExplanationResKey, sInfoLogID, eCategory)
		{
            mtIsDualMode = tIsDualMode;
		}
		#endregion

		#region パブリックメソッド
		#region IMenuItemCmdDocument メンバ

		/// <summary>
		///合成線分析メニュー、コンポーネント系メニューのデフォルトコマンドを取得するメソッド
		/// </summary>
		/// <remarks>
		/// <UL>
		/// <LI>合成線分析メニュー,コンポーネント系メニューで使用します。</LI>
		/// </UL>
		/// </remarks>
		/// <returns>生成したコマンド</returns>
        public IUndoCommand GetCommand(DocumentControl oDocumentControl)
		{
            moTimsLog.Debug("GetCommand");

            GeneralSettingLayoutInfo oLayoutInfo = null;
            // Example: in dual mode the layout comes from the converted dual display settings,
            // otherwise from the single-form layout condition. A null layout skips layout
            // reflection further down.
            if (mtIsDualMode)
            {
                DisplayItemsGeneralInfo oGeneralInfo = ContAnaSystemCond.GetInstance.GeneralSettingDualCond.ConvertDisplayItemsGeneralInfo();
                oLayoutInfo = oGeneralInfo.GeneralSetLayoutInfo;
            }
            else
            {
                oLayoutInfo = ContAnaSystemCond.GetInstance.GeneralSettingLayoutCond;
            }

            // 表示に戻す
            DualParentFormData oDualFormData = oDocumentControl.SelectFormData as DualParentFormData;
            // When a dual parent is selected, its component child becomes the selection, so
            // MakeContAnaManager and the display items work on that child.
            if (oDualFormData != null)
            {
                oDocumentControl.SelectFormData = oDualFormData.ChildContFormData as IFormData;
            }

            CommandArray oCommandArray = new CommandArray(true);
            // Reset before any frame is made. MakeDisplayItem sets it to true after each display
            // item and back to false when it finishes.
            oDocumentControl.IsNotFirstFrame = false;
            try
            {
                IUndoCommand oCommand = MakeContAnaManager(oDocumentControl);
                // A null command from the subclass means nothing was made, so null is returned and
                // the empty array is discarded.
                if (oCommand == null)
                {
                    return null;
                }
                oCommandArray.Add(oCommand);

                // This flag decides whether display items are made. It stays true when layout
                // reflection does not apply, and becomes the user's answer when layout data is
                // missing.
                bool isShowMessageBox = true;
                // Layout reflection runs only when it is not globally ignored, a layout exists and
                // a layout is selected.
                if (!LayoutReflectStatusManager.IgnoreLayoutReflect && oLayoutInfo != null && oLayoutInfo.IsSelectedLayout)
                {
                    if (!mtIsDualMode)
                    {
                        MenuItemLayoutReflectionAuto oLayoutMenu
                            = new MenuItemLayoutReflectionAuto(oCommandArray, oDocumentControl, oLayoutInfo);

                        bool dataExist = oLayoutMenu.CheckData(E_LayoutListAnalysisType.Surface);
                        if (!dataExist)
                        {
                            isShowMessageBox
                                = TimsMessageBox.ShowYesNoDialog("Res_LayoutReflection", "Q0407003");
                        }
                        else
                        {
                            // When layout data exists, the layout is executed, and the array is
                            // emptied and flagged with ClearBuffer instead of receiving display
                            // items.
                            oLayoutMenu.Execute();
                            isShowMessageBox = false;
                            oCommandArray.Clear();
                            oCommandArray.ClearBuffer = true;
                        }
                    }
                    else
                    {
                        // In dual mode no display items are made here; the dual driver in
                        // MenuItemSurfAnaContAna can add them through MakeDualDisplayItem.
                        isShowMessageBox = false;
                    }
                }
                if (isShowMessageBox)
                {
                    MakeDisplayItem(oCommandArray, oDocumentControl);
                }
            }
            catch (TimsException)
            {
                // Undo reverses whatever was already added, including the manager command, before
                // the rethrow.
                oCommandArray.Undo();
                throw;
            }
            return oCommandArray;
		}
        #endregion
        #region IMenuItemMakeDualDisplayItem メンバ

        /// <summary>
        /// Builds display items only, with no manager creation and no layout check, for a form
        /// already selected by the caller.
        /// </summary>
        public IUndoCommand MakeDualDisplayItem(DocumentControl oDocumentControl)
        {
            CommandArray oCommandArray = new CommandArray(true);
            try
            {
                MakeDisplayItem(oCommandArray, oDocumentControl);
            }
            catch (TimsException)
            {
                oCommandArray.Undo();
                throw;
            }
            return oCommandArray;
        }

        #endregion

        private void MakeDisplayItem(CommandArray oCommandArray, DocumentControl oDocumentControl)
        {
            List<E_DisplayItems> lstDisplayItems;
            bool isAutoContAna;
            if (mtIsDualMode)
            {
                lstDisplayItems = ContAnaSystemCond.GetInstance.GeneralSettingDualCond.DualContAnaDispItem;
                isAutoContAna = GeneralSettingCond.GetInstance.DualDisplayItemCond.IsAutoRunContAnalysis;
            }
            else
            {
                lstDisplayItems = ContAnaSystemCond.GetInstance.GeneralSettingCond.ContAnaDispItem;
                isAutoContAna = ContAnaSystemCond.GetInstance.GeneralSettingCond.IsAutoContAna;
            }

            CommandActiveDblClickFrame oCommandActiveDblClickFrame = null;
            // Items run in list order, and only DataInfoDisp and ContAnaFrame produce commands.
            // Example: the list [ContAnaFrame, DataInfoDisp] creates the frame first, then the
            // measurement info.
            foreach (E_DisplayItems eDisplayItems in lstDisplayItems)
            {
                switch (eDisplayItems)
                {
                    case E_DisplayItems.DataInfoDisp:
                        MenuItemMeasureInfo oMeasureInfoMenu
                            = new MenuItemMeasureInfo();
                        IUndoCommand oUndoCommand = oMeasureInfoMenu.GetCommand(oDocumentControl);
                        oCommandArray.Add(oUndoCommand);
                        oDocumentControl.IsNotFirstFrame = true;
                        break;

                    case E_DisplayItems.ContAnaFrame:
                        MenuItemCreateFrameContAna oCreateFrameMenu
                            = new MenuItemCreateFrameContAna();
                        oUndoCommand = oCreateFrameMenu.GetCommand(oDocumentControl);
                        oCommandArray.Add(oUndoCommand);

                        // The frame made by the previous command is cast to FrameContAna. Its
                        // size/location command and the optional polar-mode command are executed
                        // immediately and recorded, so they undo together with the rest.
                        FrameContAna oFrame = (FrameContAna)oUndoCommand.TargetFrame;
                        CommandFrameSizeLocationChanged oCommandFrameSizeLocationChanged
                            = new CommandFrameSizeLocationChanged(oFrame);
                        oCommandFrameSizeLocationChanged.Execute();
                        oCommandArray.Add(oCommandFrameSizeLocationChanged);

                        // Polar display is switched on only when the manager's first parent data
                        // has polar coordinate information.
                        if (ContAnaManager.HasPolarCoordInfo(oFrame.ContAnaManager.ParentData(0)))
                        {
                            CommandChangePolarCoordDisplayMode oCommandPolar
                                = new CommandChangePolarCoordDisplayMode(oFrame);
                            oCommandPolar.Execute();
                            oCommandArray.Add(oCommandPolar);
                        }

                        // Only the last ContAnaFrame's double-click command is kept for the step
                        // after the loop.
                        oCommandActiveDblClickFrame
                            = new CommandActiveDblClickFrame(oFrame,isAutoContAna);
                        oCommandArray.Add(oCommandActiveDblClickFrame);
                        oDocumentControl.IsNotFirstFrame = true;
                        break;

                    default:
                        break;
                }
            }

            // Runs only in single mode. When auto-analysis is on, the frame becomes the sole
            // selection, and then its double-click command is executed.
            if (!mtIsDualMode && oCommandActiveDblClickFrame != null)
            {
                if (isAutoContAna)
                {
                    oDocumentControl.SelectFrameClear();
                    oDocumentControl.SelectFrame(oCommandActiveDblClickFrame.TargetFrame);
                }
                oCommandActiveDblClickFrame.Execute();
            }
            // Reset even when no frames were made, so the flag does not carry into later commands.
            oDocumentControl.IsNotFirstFrame = false;
        }

		#endregion


     }
}
