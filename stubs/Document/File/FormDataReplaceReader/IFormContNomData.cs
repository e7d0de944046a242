// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.File.FormDataReplaceReader
{
    /// <summary>
    /// Nominal data: the host's edit nominal
    /// </summary>
    public partial interface IFormContNomData
    {
        /// <summary>Shows the edit dialog; true when applied</summary>
        bool ShowContNomCond();
    }
}
