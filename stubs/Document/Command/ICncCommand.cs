// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Command
{
    /// <summary>
    /// Measurement command kept with measured data
    /// </summary>
    public interface ICncCommand
    {
        /// <summary>Copy of the command</summary>
        ICncCommand Clone();
        /// <summary>Takes over the settings of another command</summary>
        void Copy(ICncCommand oSource);
        /// <summary>Shows the condition dialog; true when confirmed</summary>
        bool CncShowDialog();
        /// <summary>Measures again</summary>
        void ExecuteRemeasure();
    }
}
