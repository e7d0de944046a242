// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System.Text;

namespace Brasanor.Selrazo.Tims.SysCond.MultiLanguage
{
    /// <summary>
    /// Texts of the current language; the stand-in has no text tables and answers with the key itself.
    /// </summary>
    public static class ResManager
    {
        /// <summary>The text of sResKey: the key itself.</summary>
        public static string GetString(string sResKey)
        {
            return sResKey;
        }

        /// <summary>The message of the error sErrorId: the id itself.</summary>
        public static string GetErrString(string sErrorId)
        {
            return sErrorId;
        }

        /// <summary>Encoding of the text files of the current language: UTF-8 with no byte-order mark before the first line.</summary>
        public static Encoding GetEncoding
        {
            get { return new UTF8Encoding(false); }
        }
    }
}
