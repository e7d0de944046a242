// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.Events
{
    /// <summary>
    /// Keys of the question messages of the document framework (the key is the name)
    /// </summary>
    public static class Q
    {
        /// <summary>Delete all calculation results?</summary>
        public static string Q0108100 { get { return nameof(Q0108100); } }
    }
}
