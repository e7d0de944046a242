// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using Brasanor.Selrazo.Tims.Document.Command;

namespace Brasanor.Selrazo.Tims.Document.Elements
{
    /// <summary>
    /// Measured data: the host shows its measurement conditions and measures again
    /// </summary>
    public partial interface IFormMeasureData
    {
        /// <summary>Shows the measurement conditions; the command, null when cancelled</summary>
        IUndoCommand ShowMeasureCond();
        /// <summary>Measures again</summary>
        void Remeasure();
    }
}
