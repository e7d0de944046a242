/*
 * Represents a nominal-data form in the document, with its measure comments, a small icon and a
 * fixed set of enabled operations. Edit, save and protect follow IsValidData; replacing the data
 * file and editing comments are always allowed; the other operations are disabled. Editing goes
 * through the shared nominal-data edit dialog. Data-file replacement offers the native NOM reader,
 * plus seven other formats when the matching contour option is enabled. Updating from a linked
 * form copies the linked data by saving it to a temporary zip document and loading that back into
 * this instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CadData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.Calypso;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CommaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NCData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.NomData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.SpaceData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.TabData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaTools;
using Brasanor.Selrazo.Tims.ContAna.NomDataEdit;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FormDataReplaceReader;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.Log;
using Brasanor.Selrazo.Tims.Resource;
using Brasanor.Selrazo.Tims.SysCond;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.IO;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData
{
    [Serializable]
    public class NominalData : AbstractNominalData, IFormContNomData, IFormDataReplace
    {
        /// <summary>
        /// Loaded once per type from the embedded NominalData.ico resource and scaled to 16×16, so
        /// all instances share one Icon.
        /// </summary>
        private static Icon moIcon = new Icon(new Icon(typeof (NominalData), "NominalData.ico"), new Size(16, 16));

        private MeasureComment moMeasureComment = new MeasureComment();

        public NominalData()
        {
        }

        /// <summary>
        /// Returns true only when the dialog ends with OK. The dialog's values are then applied to
        /// a fresh NominalData, and that object and this one are passed to
        /// ContAnaNominalDataTool.NominalDataCorrectDigit. Any other dialog result returns false.
        /// </summary>
        public bool ShowContNomCond()
        {
            var tResult = false;
            var oNomDataEditDialog = FrameContAnaController.GetInstance.NomDataEditDialog;
            oNomDataEditDialog.InitData(this);
            if (oNomDataEditDialog.ShowDialog() == DialogResult.OK)
            {
                var oNominalData = new NominalData();
                oNomDataEditDialog.ApplyNominalData(oNominalData);
                ContAnaNominalDataTool.NominalDataCorrectDigit(oNominalData, this);
                tResult = true;
            }

            // Forces a full garbage collection after the dialog closes, whatever its result.
            GC.Collect();
            return tResult;
        }

        public override MeasureComment MeasureComments
        {
            get { return moMeasureComment; }
        }

        public override E_FormData FormData
        {
            get { return E_FormData.NominalData; }
        }

        public override Icon GetIcon
        {
            get { return moIcon; }
        }

        public override bool IsEnabledRemeasure
        {
            get { return false; }
        }

        public override bool IsEnabledReplaceDataFile
        {
            get { return true; }
        }

        public override bool IsEnabledReplaceRsinput
        {
            get { return false; }
        }

        public override bool IsEnabledChangeMeasure
        {
            get { return false; }
        }

        public override bool IsEnabledChangeProcess
        {
            get { return false; }
        }

        public override bool IsEnabledEditNomData
        {
            get { return IsValidData; }
        }

        public override void CheckData()
        {
            base.CheckData();
            moMeasureComment.CheckData();
        }

        public override bool IsEnabledSave
        {
            get { return IsValidData; }
        }

        public override bool IsEnabledProtect
        {
            get { return IsValidData; }
        }

        public override bool IsEnabledCommentEdit
        {
            get { return true; }
        }

        /// <summary>
        /// Nominal data has nothing to compute, so calculation always reports success.
        /// </summary>
        protected override bool Calculation()
        {
            return true;
        }

        public override DataDetailListCollection DataDetailInfo()
        {
            // The measure comment details come first and the nominal-data details are appended
            // after them.
            var oDetailList = MeasureComments.CondDetail();
            var oMakeDetail = new MakeDataDetailDateNominal(this);
            oDetailList.AddRange(oMakeDetail.GetDetailList);
            return oDetailList;
        }

        public List<IFormDataReplaceReader> FormDataReplaceReader()
        {
            var oReaders = new List<IFormDataReplaceReader>();
            // The native NOM replacement is always offered and always listed first.
            oReaders.Add(new NomReplacement());
            // Seven more readers are added only when the NominalDataReplace contour option is on:
            // NC, Calypso, space, tab, comma, DXF and IGES.
            if (OptionManager.IsContour(E_Option_ContAna.NominalDataReplace))
            {
                oReaders.Add(new NCNominalDataFileReplacement());
                oReaders.Add(new CalypsoNominalDataFileReplacement());
                oReaders.Add(new SpaceNominalDataFileReplacement());
                oReaders.Add(new TabNominalDataFileReplacement());
                oReaders.Add(new CommaNominalDataFileReplacement());
                oReaders.Add(new CadDxfNominalDataFileReplacement());
                oReaders.Add(new CadIgsNominalDataFileReplacement());
            }

            return oReaders;
        }

        protected override void DocumentLinkUpdateChild(IFormData oLinkForm)
        {
            // oLinkForm must be a NominalData; with any other type the as-cast gives null and
            // DocSave throws.
            var oNominalData = oLinkForm as NominalData;
            using (var oZipStream = new DocZipStreamController(FileVersionManager.Document, false))
            {
                // The linked data is copied by a save-then-load round trip. It is saved to a fresh
                // temp file through the zip stream, read back into this instance, and the temp
                // file is deleted at the end.
                var sTempFileName = Path.GetTempFileName();
                oZipStream.Create(sTempFileName);
                oNominalData.DocSave(oZipStream, sTempFileName);
                DocLoad(oZipStream, sTempFileName);
                // ReaderName is copied separately after the load, and it replaces whatever value
                // DocLoad set.
                ReaderName = oNominalData.ReaderName;
                System.IO.File.Delete(sTempFileName);
            }
        }
    }
}
