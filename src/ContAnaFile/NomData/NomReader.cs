/*
 * Supplies a reader for the nominal-data format that NomWriter produces. The class holds no
 * parsing code and inherits its reading behaviour from AbstractNominalDataReader. It only supplies
 * a NomFilter for the file dialog, a NomReplacement object and a fixed level. Each instance
 * creates its own filter and replacement once and returns those same objects on every property
 * read.
 */
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Calc2d.PFEval.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Common;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FormDataReader;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.IO;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using DocFileResource = Brasanor.Selrazo.Tims.Document.File.Resource.Resources;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NomData
{
    public class NomReader : AbstractNominalDataReader
    {
        private readonly IDialogFilter moFilter = new NomFilter();

        private NomReplacement moReplacement = new NomReplacement();

        public NomReader()
        {
        }

        public override IDialogFilter Filter
        {
            get { return moFilter; }
        }

        public override AbstractDataReplacement Replacement
        {
            get { return moReplacement; }
        }

        /// <summary>
        /// Fixed at 1 for this reader; the base class and its callers decide what the level
        /// controls.
        /// </summary>
        public override int Level
        {
            get { return 1; }
        }
    }
}
