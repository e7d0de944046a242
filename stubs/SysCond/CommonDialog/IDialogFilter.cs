// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.CommonDialog
{
    /// <summary>
    /// A file type of the file dialogs.
    /// </summary>
    public interface IDialogFilter
    {
        /// <summary>Resource key of the file type text.</summary>
        string Description { get; }

        /// <summary>Extension without dot.</summary>
        string Extension { get; }
    }
}
