// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.UnitChange
{
    /// <summary>
    /// Unit texts.
    /// </summary>
    public static class UnitStringDefine
    {
        /// <summary>The degree sign.</summary>
        public static string Degree83
        {
            get { return "\u00B0"; }
        }
    }
}
