// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.File.FormDataReader;

namespace Brasanor.Selrazo.Tims.Dtp.MenuToolBar.Tool.ToolGeneralSettings
{
    /// <summary>
    /// The general settings dialog of the page editor; its pages set the help map id of the page shown.
    /// </summary>
    public partial class FrmGeneralSettings : FormTreeViewBase
    {
        /// <summary>Help map id of the page shown.</summary>
        public int MapId { get; set; }
    }
}
