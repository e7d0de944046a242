/*
 * Runs the nominal processing menu action as one undoable unit. It hands creation to
 * MenuItemCreateNominalProcessData and collects the returned command in a CommandArray. Depending
 * on two general settings, it also adds an analysis command from MenuItemContAna. The commands
 * arrive already executed, so the array is returned without being executed here. On a
 * TimsException it undoes what the array holds and rethrows.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.MeasDataToNomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ConvertNominalProcessData
{
    /// <summary>
    /// 名目化データ処理
    /// </summary>
    public class MenuItemNominalProcessData : MenuItemBase, IMenuItemCmdDocument
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MenuItemNominalProcessData()
            : base("Res_NominalProcessData", E_Menu.NOMINAL_DATA, "N", true, "Res_NominalProcessData_Explanation", "I0121180", E_ToolbarCategory.ALWAYS)
        {
        }

        #region IMenuItemCmdDocument メンバ

        /// <summary>
        /// コマンド取得
        /// </summary>
        /// <param name="oDocumentControl">ドキュメント</param>
        /// <returns>ユーザ操作によるコマンド</returns>        
        public IUndoCommand GetCommand(DocumentControl oDocumentControl)
        {
            moTimsLog.Debug("GetCommand");

            CommandArray oCommandArray = new CommandArray(true, null);

            //同時計測時の名目線作成
            bool bIsCreateAnalysisData = ContAnaSystemCond.GetInstance.GeneralSettingCond.IsCreateAnalysisData;
            // Both flags are read once before any work, so one call uses a single consistent pair
            // of values.
            bool bIsCreateNominalData = ContAnaSystemCond.GetInstance.GeneralSettingCond.IsCreateNominalData;

            try
            {
                DualParentFormData oDualFormData = oDocumentControl.SelectFormData as DualParentFormData;
                if (oDualFormData != null)
                {
                    // For a dual parent form, the document's selection is switched to its child
                    // form, and that change stays in place after this method returns.
                    oDocumentControl.SelectFormData = oDualFormData.ChildContFormData as IFormData;
                }


                //名目化データ処理

                MenuItemCreateNominalProcessData oCreateNominalProcessData = new MenuItemCreateNominalProcessData();
                IUndoCommand oCommand = oCreateNominalProcessData.GetCommand(oDocumentControl);
                if (oCommand == null)
                {
                    // Nothing was created, so the still-empty array is dropped and null is
                    // returned.
                    return null;
                }

                oCommandArray.Add(oCommand);

                //同時計測の場合、解析データを作成
                //オートリファレンスは別処理となる
                if (bIsCreateAnalysisData && !bIsCreateNominalData)
                {
                    MenuItemContAna oMenuItemContAna = new MenuItemContAna(false);
                    oCommand = oMenuItemContAna.GetCommand(oDocumentControl);
                    if (oCommand != null)
                    {
                        oCommandArray.Add(oCommand);
                    }
                }
            }
            catch (TimsException)
            {
                // Undo rolls back the commands already added, such as the executed nominal
                // command, before the exception propagates to the caller.
                oCommandArray.Undo();
                throw;
            }
            

            return oCommandArray;
        }

        #endregion
    }
}
