// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.OptionManage
{
    /// <summary>
    /// Data with an automatic coordinate system: the host's auto coordinate system
    /// </summary>
    public partial interface IFormAutoCoordSys
    {
        /// <summary>Shows the automatic coordinate system wizard; the command, null when cancelled</summary>
        Brasanor.Selrazo.Tims.Document.Command.IUndoCommand ShowAutoCoordSysCond();
    }
}
