/*
 * Adds the menu command that creates a contour analysis manager linked to the selected form data.
 * MenuItemCreateContAnaManager builds a ContAnaManager and registers the selection as its parent
 * data link. MenuItemContAna is the visible menu entry, with its resource keys, shortcut and help
 * key. When it needs the manager command, it creates a new MenuItemCreateContAnaManager and asks
 * it for the undoable command for the current document.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.Log;
using Resources = Brasanor.Selrazo.Tims.Resource.Resources;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager
{
    public class MenuItemCreateContAnaManager : MenuItemCreateFormData
    {
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public MenuItemCreateContAnaManager()
            : base("", E_Menu.Command, "", false, "", "", E_ToolbarCategory.None)
        {
        }

        protected override IFormData GetMakeFormData(DocumentControl oDocumentControl)
        {
            moTimsLog.Debug("GetMakeFormData");
            var contAna_ContAnaManager = new ContAnaFormData.ContAnaData.ContAnaManager();
            // The parent link is added before the manager is returned, so the new form data
            // already refers to the selected form when the command takes it.
            contAna_ContAnaManager.FormDataManager.AddFormParentDataLink(oDocumentControl.SelectFormData);
            return contAna_ContAnaManager;
        }
    }

    public class MenuItemContAna : MenuItemAddContAna
    {
        public MenuItemContAna(bool tIsDualMode)
            : base(tIsDualMode, "Res_ContAna", E_Menu.Command, "A", false, "Res_ContAna_Explanation", "I0121150", E_ToolbarCategory.None)
        {
        }

        override internal IUndoCommand MakeContAnaManager(DocumentControl oDocumentControl)
        {
            // A new creator item is built on each call, so no command state carries over from one
            // use to the next.
            var oMenuItemCreateContAnaManager = new MenuItemCreateContAnaManager();
            return oMenuItemCreateContAnaManager.GetCommand(oDocumentControl);
        }
    }
}
