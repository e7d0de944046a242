// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Dtp.MenuToolBar
{
    /// <summary>
    /// Toolbar categories of menu items.
    /// </summary>
    public enum E_ToolbarCategory
    {
        ALL,
        ALWAYS,
        DocumentCommand,
        File,
        None,
        eMenu
    }
}
