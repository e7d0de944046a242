// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Command
{
    /// <summary>
    /// Edit of a measurement command: Undo puts back the settings before the edit, Execute the edited ones
    /// </summary>
    public class CommandCncEdit : AbstractUndoCommand
    {
        /// <summary>Settings before the edit</summary>
        private readonly ICncCommand moOld;
        /// <summary>Settings after the edit</summary>
        private readonly ICncCommand moNew;
        /// <summary>Edited command</summary>
        private readonly ICncCommand moTarget;

        /// <summary>Constructor</summary>
        public CommandCncEdit(ICncCommand oOld, ICncCommand oTarget)
        {
            moOld = oOld;
            moTarget = oTarget;
            moNew = oTarget.Clone();
        }

        /// <summary>Applies the edited settings</summary>
        public override void Execute()
        {
            moTarget.Copy(moNew);
        }

        /// <summary>Puts back the settings before the edit</summary>
        public override void Undo()
        {
            moTarget.Copy(moOld);
        }
    }
}
