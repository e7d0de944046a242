// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.IO;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

namespace Brasanor.Selrazo.Tims.SysCond.IO
{
    /// <summary>
    /// Opens files; a failure becomes TimsOpenException whose message names the file and the cause.
    /// </summary>
    public static class FileOpen
    {
        /// <summary>Reads sFileName as binary.</summary>
        public static BinaryReader OpenReadBinary(string sFileName)
        {
            return Open(() => new BinaryReader(File.OpenRead(sFileName)), sFileName);
        }

        /// <summary>Reads sFileName as text of the language's encoding.</summary>
        public static StreamReader OpenReadText(string sFileName)
        {
            return Open(() => new StreamReader(sFileName, ResManager.GetEncoding), sFileName);
        }

        /// <summary>Writes sFileName as text, appending when bAppend, as UTF-8 when bUtf8.</summary>
        public static StreamWriter OpenWriteText(string sFileName, bool bAppend, bool bUtf8)
        {
            return Open(() => new StreamWriter(sFileName, bAppend, bUtf8 ? new System.Text.UTF8Encoding(false) : ResManager.GetEncoding), sFileName);
        }

        private static T Open<T>(Func<T> oOpen, string sFileName)
        {
            try
            {
                return oOpen();
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                throw new TimsOpenException(sFileName + ": " + e.Message, e);
            }
        }
    }
}
