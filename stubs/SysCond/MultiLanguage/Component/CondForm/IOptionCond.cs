// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm
{
    /// <summary>
    /// Option conditions of an analysis system: the host's options dialog
    /// </summary>
    public partial interface IOptionCond
    {
        /// <summary>Shows the settings dialog and applies it on OK</summary>
        void ShowSettingDialog();
    }
}
