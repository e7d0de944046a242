/*
 * Adds a display menu item that opens a new contour analysis frame. When triggered, it builds a
 * default FrameContAna and attaches the document's currently selected form data to that frame. The
 * base class is given an empty caption, shortcut, description and help key, with the Create menu
 * type and no toolbar category.
 */
using System.IO;
using System.Reflection;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.Dtp;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.ElementDisplay;
using Brasanor.Selrazo.Tims.Resource;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Resources = Brasanor.Selrazo.Tims.Resource.Resources;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFrame
{
    internal class MenuItemCreateFrameContAna : MenuItemElementDisplay
    {
        private static readonly TimsLogger moTimsLog = TimsLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public MenuItemCreateFrameContAna()
            : base("", E_Menu.Create, "", false, "", "", E_ToolbarCategory.None)
        {
        }

        protected override Frame GetMakeFrame(DocumentControl oDocumentControl)
        {
            moTimsLog.Debug("GetMakeFrame");
            // The selected form data is added after the default frame is built, so the frame
            // starts from defaults and then receives its data.
            var result = FrameContAna.NewDefault();
            result.AddFormData(oDocumentControl.SelectFormData);
            return result;
        }
    }
}
