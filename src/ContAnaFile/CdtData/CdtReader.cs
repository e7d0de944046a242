/*
 * Plugs the cdt file format into the AbstractDataReader contract. Each reader creates one
 * CdtFilter, which supplies the dialog description key and extension, and one CdtReplacement,
 * which does the substitution, and exposes both through the overridden properties.
 */
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CdtData
{
    /// <summary>Cdt reader</summary>
    public class CdtReader : AbstractDataReader
    {
        /// <summary>extended filter</summary>
        private readonly Brasanor.Selrazo.Tims.SysCond.CommonDialog.IDialogFilter moFilter = new CdtFilter();

        /// <summary>substituted class</summary>
        private CdtReplacement moReplacement = new CdtReplacement();

        /// <summary>constructor</summary>
        public CdtReader()
        {
        }

        /* Public Property ------------------------------------------------------------------------*/
        /// <summary>extended file</summary>
        public override IDialogFilter Filter { get { return moFilter; } }

        /// <summary>substituted class</summary>
        public override AbstractDataReplacement Replacement
        {
            // Returns the one CdtReplacement made when the reader was created, not a new instance
            // per call.
            get { return moReplacement; }
        }

        /// <summary>Compatible version</summary>
        public override int Level
        {
            // Fixed at zero; nothing in this reader changes it.
            get { return 0; }
        }

    }
}
