// Stand-in for the host program's other analysis systems (surface, form, XYZ, single; not in this tree): what ContAna calls on them.
using System.Collections.Generic;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Elements.CommonEnum;
using Brasanor.Selrazo.Tims.Document.File.FormDataReader;
using Brasanor.Selrazo.Tims.SystemController;

namespace ContAnaHost
{
    /// <summary>
    /// Another analysis system of the host: it reads no files of its own and takes the sections that a contour analysis
    /// hands over as plain data nodes.
    /// </summary>
    internal class HostAnalysisSystem : IAnalysisSystem
    {
        /// <summary>Whether data is being transferred (never)</summary>
        public bool TransferData { get; set; }

        /// <summary>Readers of the system's files: none</summary>
        public List<IFormDataReader> FormDataReader()
        {
            return new List<IFormDataReader>();
        }

        /// <summary>General setting info: none</summary>
        public void SetGeneralInfo()
        {
        }

        /// <summary>Data node taking a section</summary>
        public IFormDataTranslate NewFormDataTranslate()
        {
            return new HostTranslateData();
        }

        /// <summary>Data node taking a section of dual data</summary>
        public IFormDataTranslate NewFormDataTranslateDual()
        {
            return new HostTranslateData();
        }

        /// <summary>Data node taking a section of dual data along a line</summary>
        public IFormDataTranslate NewFormDataTranslateDualLine()
        {
            return new HostTranslateData();
        }

        /// <summary>Data node taking a section of dual data along a circle</summary>
        public IFormDataTranslate NewFormDataTranslateDualCircle()
        {
            return new HostTranslateData();
        }

        /// <summary>Cut surface connection: not made by these systems</summary>
        public IConnectCutSurface3dfData NewConnectCutSurface3dfData()
        {
            return null;
        }
    }

    /// <summary>
    /// Plain data node of another system: keeps the section of the contour analysis step that made it.
    /// </summary>
    internal class HostTranslateData : AbstractFormData, IFormDataTranslate
    {
        #region ----- Variable -----
        /// <summary>Step that hands the section over</summary>
        private IConnectContAnaData moResultContAnaData;
        #endregion

        #region ----- Property -----
        /// <summary>Section kept (points of the step's result)</summary>
        public PointArray2d Section { get; private set; }
        /// <summary>Name shown: the number of points kept</summary>
        public override string DisplayName { get { return "Section (" + (Section == null ? 0 : Section.Length()) + " points)"; } }
        /// <summary>No commands are kept</summary>
        public bool IsHoldCommand { get { return false; } }
        /// <summary>No condition dialog</summary>
        public bool IsShowTranslateConditionDialog { get { return false; } }

        /// <summary>Step that hands the section over; the section is taken from it</summary>
        public IConnectContAnaData ResultContAnaData
        {
            get { return moResultContAnaData; }
            set
            {
                moResultContAnaData = value;
                TakeSection();
            }
        }
        #endregion

        #region ----- Method -----
        /// <summary>Commands that make the translation: none</summary>
        public List<IUndoCommand> GetCommandList(DocumentControl oDocumentControl)
        {
            return new List<IUndoCommand>();
        }

        /// <summary>Condition dialog: none</summary>
        public IUndoCommand ShowTranslateCondition()
        {
            return null;
        }

        /// <summary>Total profile range: the section is taken again from the step</summary>
        public void SetTotalProfileData(bool tIsSelectedAllPoint, bool tIsInputFormPoint, E_TravelLengthTypeAna eTravelTypeAna, bool tIsInSide,
            IRPoint2d oStartPoint, IRPoint2d oEndPoint, IRPoint2d oFirstPoint, IRPoint2d oLastPoint, double dCalcScope, bool tUseArc, double dArc)
        {
            TakeSection();
        }

        /// <summary>Recalculation: the section is taken again from the recalculated step</summary>
        protected override bool UpdateCalcBody(bool tChangeData, bool tReadDocument)
        {
            TakeSection();
            return true;
        }

        /// <summary>Copies the points of the step's result</summary>
        private void TakeSection()
        {
            PointArray2d loResult = (moResultContAnaData as BaseContAnaProcess)?.PointArray2d;
            if (loResult != null) Section = new PointArray2d(loResult);
        }
        #endregion
    }
}
