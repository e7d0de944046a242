// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage
{
    public partial class ResManager
    {
        /// <summary>
        /// Text of a resource key: the key itself (no text dictionary in the stand-in).
        /// </summary>
        public static string GetString(string sKey)
        {
            return sKey;
        }
    }
}
