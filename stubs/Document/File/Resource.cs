// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.File
{
    /// <summary>
    /// Resources of the file part of the document framework
    /// </summary>
    public static class Resource
    {
        /// <summary>Resource texts (none are used by the module)</summary>
        public static class Resources
        {
        }
    }
}
