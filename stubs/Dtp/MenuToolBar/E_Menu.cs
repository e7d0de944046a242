// Stand-in for the host program's Dtp page editor (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Dtp.MenuToolBar
{
    /// <summary>
    /// Menus of the page editor that items go into.
    /// </summary>
    public enum E_Menu
    {
        Analysis,
        Command,
        Component,
        Create,
        Disp,
        Menu_B,
        NOMINAL_DATA,
        eMnFrame
    }
}
