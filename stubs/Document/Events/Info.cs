// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Events
{
    /// <summary>
    /// Keys of the information messages of the document framework (the key is the name)
    /// </summary>
    public static class Info
    {
        /// <summary>Form data cannot be added or removed while an analysis runs</summary>
        public static string J0001800 { get { return nameof(J0001800); } }
    }
}
