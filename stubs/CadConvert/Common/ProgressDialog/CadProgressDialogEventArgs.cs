// Stand-in for the maker's CadConvert DXF/IGES library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.CadConvert.Common.ProgressDialog
{
    /// <summary>
    /// Progress of a conversion, 0 to 100.
    /// </summary>
    public partial class CadProgressDialogEventArgs : System.EventArgs
    {
        /// <summary>
        /// Progress of a conversion.
        /// </summary>
        public CadProgressDialogEventArgs(int iProgressValue)
        {
            this.ProgressValue = iProgressValue;
        }

        /// <summary>Progress, 0 to 100.</summary>
        public int ProgressValue { get; private set; }
    }
}
