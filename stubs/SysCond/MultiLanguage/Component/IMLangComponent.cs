// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component
{
    /// <summary>
    /// A component whose texts come from resource keys.
    /// </summary>
    public partial interface IMLangComponent
    {
        /// <summary>Reads the texts of the resource keys again.</summary>
        void LoadResource();
    }
}
