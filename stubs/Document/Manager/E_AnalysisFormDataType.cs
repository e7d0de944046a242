// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Manager
{
    public enum E_AnalysisFormDataType
    {
        /// <summary>Data that are not an analysis (measured, imported or nominal data)</summary>
        None,
        ContAna
    }
}
