// Stand-in for the maker's SysCond system-conditions library (not in this tree): only what ContAna calls.
using System;
using System.Collections.Generic;
using System.IO;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;

namespace Brasanor.Selrazo.Tims.SysCond.IO.DelimiterFile
{
    /// <summary>
    /// Writes lines of columns separated by a delimiter.
    /// </summary>
    public class DelimiterWriter : IDisposable
    {
        #region Field
        private readonly StreamWriter moWriter;
        private readonly string msDelimiter;
        private readonly List<string> moColumns = new List<string>();
        #endregion

        #region Constructor
        private DelimiterWriter(StreamWriter oWriter, string sDelimiter)
        {
            moWriter = oWriter;
            msDelimiter = sDelimiter;
        }

        /// <summary>A writer to the new file sFileName with the delimiter sDelimiter.</summary>
        public static DelimiterWriter NewWriter(string sFileName, string sDelimiter)
        {
            return new DelimiterWriter(new StreamWriter(sFileName, false, ResManager.GetEncoding), sDelimiter);
        }
        #endregion

        #region Method
        /// <summary>Adds a column to the current line.</summary>
        public void Add(string sColumn)
        {
            moColumns.Add(sColumn);
        }

        /// <summary>Writes the current line and starts a new one.</summary>
        public void NewLine()
        {
            moWriter.WriteLine(string.Join(msDelimiter, moColumns));
            moColumns.Clear();
        }

        /// <summary>Writes one line of the columns sColumns.</summary>
        public void Write1Line(params string[] sColumns)
        {
            moColumns.AddRange(sColumns);
            NewLine();
        }

        /// <summary>Closes the file.</summary>
        public void Dispose()
        {
            moWriter.Dispose();
        }
        #endregion
    }
}
