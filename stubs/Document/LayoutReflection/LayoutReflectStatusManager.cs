// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.Document.LayoutReflection
{
    /// <summary>
    /// State of the layout reflection
    /// </summary>
    public static class LayoutReflectStatusManager
    {
        /// <summary>Whether the layout reflection is skipped</summary>
        public static bool IgnoreLayoutReflect { get; set; }
    }
}
