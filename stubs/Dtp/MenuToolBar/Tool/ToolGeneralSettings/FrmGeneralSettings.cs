// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Dtp.MenuToolBar.Tool.ToolGeneralSettings
{
    public partial class FrmGeneralSettings : global::Brasanor.Selrazo.Tims.Document.File.FormDataReader.FormTreeViewBase
    {
    }
}
