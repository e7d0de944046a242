/*
 * Adds the menu item that shows measurement information for a form. It uses the Res_DataInfoDisp
 * resource keys, shortcut "I" and its own help key. When triggered, it creates a default
 * FrameMeasureInfo and adds the document's currently selected form data to it, so the new frame
 * shows that selection.
 */
using System.Reflection;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Dtp;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.ElementDisplay;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.Resource;
using Resources = Brasanor.Selrazo.Tims.Resource.Resources;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo
{
    public class MenuItemMeasureInfo : MenuItemElementDisplay
    {
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public MenuItemMeasureInfo()
            : base("Res_DataInfoDisp", E_Menu.Create, "I", false, "Res_DataInfoDisp_Explanation", "I0120850", E_ToolbarCategory.None)
        {
        }

        protected override Frame GetMakeFrame(DocumentControl oDocumentControl)
        {
            moTimsLog.Debug("GetMakeFrame");
            var result = FrameMeasureInfo.NewDefault();
            result.AddFormData(oDocumentControl.SelectFormData);
            return result;
        }
    }
}
