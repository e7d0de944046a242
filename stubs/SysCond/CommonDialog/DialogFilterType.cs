// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.CommonDialog
{
    /// <summary>
    /// Filter indexes (1-based) that the file dialogs start with.
    /// </summary>
    public static class DialogFilterType
    {
        /// <summary>The first filter: contour data files.</summary>
        public const int CrdAll = 1;
    }
}
