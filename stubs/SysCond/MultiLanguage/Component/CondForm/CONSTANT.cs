// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm
{
    /// <summary>
    /// Counts and indexes named for reading.
    /// </summary>
    public static partial class CONSTANT
    {
        /// <summary>No item.</summary>
        public const int EMPTY = 0;
        /// <summary>First index.</summary>
        public const int INDEX_0 = 0;
        /// <summary>Second index.</summary>
        public const int INDEX_1 = 1;
        /// <summary>One result.</summary>
        public const int RESULT_COUNT_1 = 1;
        /// <summary>Two.</summary>
        public const int TWO = 2;
    }
}
