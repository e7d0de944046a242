using System;
using System.Collections.Generic;

using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.FormDataWriter;
using Brasanor.Selrazo.Tims.Document.File.FormDataReplaceReader;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;

using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;

namespace Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData
{
    /// <summary>Measurement data</summary>
    [Serializable]
    public class MeasureDataContAna : AbstractMeasureDataContAna, Brasanor.Selrazo.Tims.Document.Elements.IFormMeasureData, Brasanor.Selrazo.Tims.Document.Elements.IFormDataReplace
    {
        /// <summary>constructor</summary>
        public MeasureDataContAna() { }

        #region set of a flag

        /// <summary>Whether remeasurement is possible</summary>
        /// <returns>Whether remeasurement is possible</returns>
        public override bool IsEnabledRemeasure
        {
            get { return true; }
        }

        /// <summary>Whether a storage file can be read</summary>
        public override bool IsEnabledReplaceDataFile
        {
            get { return true; }
        }

        /// <summary>Whether saving is possible</summary>
        public override bool IsEnabledSave
        {
            // Saving is allowed only while the measurement data is valid.
            get { return IsValidData; }
        }
        
        /// <summary>Whether protect is possible</summary>
        public override bool IsEnabledProtect
        {
            // Protection follows the same validity rule as saving.
            get { return IsValidData; }
        }

        /// <summary>Whether measurement change is possible</summary>
        public override bool IsEnabledChangeMeasure
        {
            get { return true; }
        }

        /// <summary>Whether change of an automatic coordinate system is possible</summary>
        public override bool IsEnabledChangeAutoCoordSys
        {
            get { return true; }
        }

        /// <summary>Whether stylus parameter change is possible</summary>
        public override bool IsEnabledChangeStylusParameter
        {
            // Follows the flag that the upgrade step sets for documents older than E_38.
            get { return base.IsChangeStylusParameter; }
        }

        /// <summary>Whether a comment can be edited</summary>
        public override bool IsEnabledCommentEdit
        {
            get { return true; }
        }

        #endregion

        #region IFormMeasureDataImplementation
        /// <summary>File writer list</summary>
        /// <returns>File writer list</returns>
        /// <remarks>This data separates and saves for every file and manages version information</remarks>
        /// <remarks>If a version changes, a function will be revised and processings, such as read/write, needs to be added</remarks>
        public override List<IFormDataWriter> FormDataWriter()
        {
            // A new writer list is built on each call; writers and readers must stay in step, with
            // CrdWriter here matching CrdReplacement in FormDataReplaceReader.
            return new List<IFormDataWriter>()
            {
                new CrdWriter(),
            };
        }

        #endregion

        #region IFormDataReplaceImplementation

        /// <summary>File reader list</summary>
        /// <returns>File reader list</returns>
        /// <remarks>This data separates and saves for every file and manages version information</remarks>
        /// <remarks>If a version changes, a function will be revised and processings, such as read/write, needs to be added</remarks>
        public List<IFormDataReplaceReader> FormDataReplaceReader()
        {
            // Must list the replacement reader for every file that FormDataWriter writes, or
            // replaced data would miss a file.
            return new List<IFormDataReplaceReader>()
            {
                new CrdReplacement(),
            };
        }

        #endregion

        #region Function(Method)

        #region UpdateFormDataContAna

        /// <summary>update processing</summary>
        protected override void UpdateFormDataContAna(VersionInfo oVersionInfo)
        {
            //  Version 1.9.0  -  Ver 1.0.0
            if (oVersionInfo.IsOld("1.9.0"))
            {
                // Documents older than 1.9.0 lack a separate surface averaging width, so it is
                // seeded from the general averaging width.
                MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.AvgWidthSurf = MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.AvgWidth;
            }
            // Ver38
            if(oVersionInfo.IsOld(E_DocumentVersion.E_38))
            {
                // Documents older than E_38 get stylus parameter change enabled.
                IsChangeStylusParameter = true;
            }
            // Ver40
            if(oVersionInfo.IsOld(E_DocumentVersion.E_40))
            {
                // The checks are cumulative and run oldest first, so a very old document passes
                // through every later step in order.
                MeasureData.MeasDataInfo.UpdateFormDataContAna_PickupDir(); 
            }
            // Ver94
            if (oVersionInfo.IsOld(E_DocumentVersion.E_94))
            {
                // Documents older than E_94 get AF gain Mid and AF mode Select as defaults.
                MeasureData.MeasDataInfo.AfGain = E_AfGainTypeContAna.Mid;
                MeasureData.MeasDataInfo.AfMode = E_AfModeTypeContAna.Select;
            }
            // Ver117
            if (oVersionInfo.IsOld(E_DocumentVersion.E_117))
            {
                // Documents older than E_117 have their edge-end measurement settings upgraded.
                MeasureData.MeasDataInfo.UpdateFormDataContAna_EdgeEndMeas();
            }
        }

        #endregion

        /// <summary>Display measurement condition</summary>
        public IUndoCommand ShowMeasureCond()
        {
            ICncCommand cmd = MeasureCncCommand;
            // A document without a measurement command cannot show conditions; E0001101 is raised
            // rather than returning null, since null here means the dialog was cancelled.
            if (cmd == null) { throw new Brasanor.Selrazo.Tims.SysCond.TimsExceptions.TimsErrorException("E0001101"); }

            // The clone is taken before the dialog edits cmd in place, so the undo command can
            // restore the previous state.
            ICncCommand oldcmd = cmd.Clone();
            if (cmd.CncShowDialog())
            {
                // An undo entry is returned only when the dialog is confirmed; a cancelled dialog
                // returns null.
                return new CommandCncEdit(oldcmd, cmd);
            }
            return null;
        }

        /// <summary>Execution of remeasurement</summary>
        public void Remeasure()
        {
            ICncCommand cmd = MeasureCncCommand;
            // Remeasurement needs the measurement command; its absence raises E0001100.
            if (cmd == null) { throw new Brasanor.Selrazo.Tims.SysCond.TimsExceptions.TimsErrorException("E0001100"); }

            cmd.ExecuteRemeasure();
        }

        /// <summary>preservation</summary>
        public void Save(string sFileName)
        {
            CrdWriter wr = new CrdWriter();
            // Writes this data to the given file through the same writer that FormDataWriter
            // lists.
            wr.Write(sFileName, this);
        }

        /// <summary>substitution</summary>
       public void Replace(string sFileName)
        {
            CrdReplacement sw = new CrdReplacement();
            // Reads the given file into this instance through the same replacement reader that
            // FormDataReplaceReader lists.
            sw.Replace(sFileName, this);
        }
        #endregion

    }
}
