// Stand-in for the host program's document framework (Tims.Document) (not in this tree): only what ContAna calls.
using System;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;

namespace Brasanor.Selrazo.Tims.Document.File.FormDataReader
{
    /// <summary>
    /// Reader of dual measured data files; the host gives the reading
    /// </summary>
    public class DsdReader : IFormDataReader
    {
        /// <summary>Reading of a file</summary>
        private readonly Func<string, DualParentFormData> moRead;

        /// <summary>Constructor</summary>
        public DsdReader(IDialogFilter oFilter, Func<string, DualParentFormData> oRead)
        {
            Filter = oFilter;
            moRead = oRead;
        }

        /// <summary>File dialog filter</summary>
        public IDialogFilter Filter { get; }

        /// <summary>Reads a file</summary>
        public DualParentFormData ReadFormData(string sFileName)
        {
            return moRead(sFileName);
        }

        /// <summary>Reads a file</summary>
        public IFormData Read(string sFileName)
        {
            return ReadFormData(sFileName);
        }
    }
}
