// Stand-in for the maker's Calc2d geometry library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData
{
    /// <summary>
    /// Data with stylus parameters: the host's change stylus parameters
    /// </summary>
    public partial interface IFormMeasureDataStylusParameter
    {
        /// <summary>Shows the stylus parameters; the command, null when cancelled</summary>
        Brasanor.Selrazo.Tims.Document.Command.IUndoCommand ShowStylusParameter();
    }
}
