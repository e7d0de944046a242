// Stand-in for the host program's other analysis systems (surface, form, XYZ, single; not in this tree): what ContAna calls on them.
using System;
using System.Collections.Generic;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Connection.Connect.ProjectConnect.AnalysisExternal;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Elements.CommonEnum;
using Brasanor.Selrazo.Tims.Document.File.DsdData;
using Brasanor.Selrazo.Tims.Document.File.FormDataReader;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar;
using Brasanor.Selrazo.Tims.SystemController;
using C1.Win.C1Command;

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

        /// <summary>Sets the surface items of a surface + contour item: this system has none</summary>
        public void MenuItemSurfAnaContAna(IMenuItemSurfAnaContAna oMenuItem)
        {
            oMenuItem.SurfList(new List<IMenuItemCmdDocument>());
            oMenuItem.SurfListDialog(new List<IMenuItemCmdDocument>());
        }

        /// <summary>
        /// Items of the dual parent oParent (null: none): its contour child's surface + contour item, its contour items set by
        /// the child and its surface items by the surface system.
        /// </summary>
        public static List<IMenuItemCmdDocument> DualParentItems(DualParentFormData oParent)
        {
            if (oParent?.ChildContFormData == null) return null;
            IMenuItemSurfAnaContAna loItem = (IMenuItemSurfAnaContAna)oParent.ChildContFormData.MakeMenuSurfAnaContAna().UserData;
            oParent.ChildContFormData.MenuItemSurfAnaContAna(loItem);
            ((HostAnalysisSystem)SystemControl.AnalysisSystemTable.AnalysisSystemObject(E_AnalysisSystemType.Surf)).MenuItemSurfAnaContAna(loItem);
            return new List<IMenuItemCmdDocument> { (IMenuItemCmdDocument)loItem };
        }

        /// <summary>The dual items oItems (null: none) of a system, each run on the contour child of a selected dual parent</summary>
        public static IEnumerable<IMenuItemCmdDocument> DualItems(List<IMenuItemCmdDocument> oItems)
        {
            return oItems?.Select(o => (IMenuItemCmdDocument)new HostDualItem((MenuItemBase)o));
        }
    }

    /// <summary>
    /// A system's dual item as the host runs it: on the contour child of the selected dual parent.
    /// </summary>
    internal class HostDualItem : MenuItemBase, IMenuItemCmdDocument
    {
        /// <summary>Item run</summary>
        private readonly IMenuItemCmdDocument moItem;

        /// <summary>The item oItem run on the contour child</summary>
        public HostDualItem(MenuItemBase oItem)
            : base(oItem.ResKey, oItem.Menu, oItem.AccessKey, oItem.IsToolBarItem, oItem.ExplanationResKey, oItem.LogId, oItem.ToolbarCategory)
        {
            moItem = (IMenuItemCmdDocument)oItem;
        }

        /// <summary>Selects the contour child of a selected dual parent and runs the item</summary>
        public IUndoCommand GetCommand(DocumentControl oDocumentControl)
        {
            if (oDocumentControl.SelectFormData is DualParentFormData loParent) oDocumentControl.SelectFormData = (IFormData)loParent.ChildContFormData;
            return moItem.GetCommand(oDocumentControl);
        }
    }

    /// <summary>
    /// Hand-over of a data node of these systems to contour analysis: the ContAna system makes its node of the roundness
    /// kind (the surface kind when none), which is linked to the data node, added to the document and runs its own commands
    /// (the contour analysis).
    /// </summary>
    internal class HostHandOverItem : MenuItemBase, IMenuItemCmdDocument
    {
        /// <summary>Data node handed over</summary>
        private readonly HostTranslateData moData;
        /// <summary>Roundness kind; null: the surface kind</summary>
        private readonly E_TranslateRondProcess? meKind;

        /// <summary>Hand-over of oData as the roundness kind eKind (null: the surface kind)</summary>
        public HostHandOverItem(HostTranslateData oData, E_TranslateRondProcess? eKind)
            : base("Res_TranslateContAna (" + (eKind?.ToString() ?? "Surface") + ")", E_Menu.Analysis, "", false, "", "", E_ToolbarCategory.None)
        {
            moData = oData;
            meKind = eKind;
        }

        /// <summary>Makes the node, adds it and creates its contour analysis; the roundness kinds read the data node's
        /// readings, the surface kind takes its section as measured points</summary>
        public IUndoCommand GetCommand(DocumentControl oDocumentControl)
        {
            ContAnaSystem loSystem = (ContAnaSystem)SystemControl.AnalysisSystemTable.AnalysisSystemObject(E_AnalysisSystemType.ContAna);
            IFormDataTranslate loNode = meKind.HasValue ? loSystem.NewFormDataTranslateRondAna(meKind.Value) : loSystem.NewFormDataTranslate();
            ((AbstractFormData)loNode).AddParentData(moData);
            if (loNode is ProcessDataRond loRond) loRond.SetTranslateSettingFromRondAna(true, 0, false);
            else ((FormDataContAna)loNode).MeasureData.Point2d = new PointArray2d(moData.Section);
            CommandArray loCommand = new CommandArray(true);
            IUndoCommand loAdd = new CommandCreateFormData(oDocumentControl, loNode);
            loAdd.Execute();
            loCommand.Add(loAdd);
            loNode.GetCommandList(oDocumentControl).ForEach(loCommand.Add);
            return loCommand;
        }
    }

    /// <summary>
    /// Plain data node of another system: keeps the section of the contour analysis step that made it and serves its
    /// heights as readings (one turn when read as roundness) to a hand-over back to contour analysis.
    /// </summary>
    internal class HostTranslateData : AbstractFormData, IFormDataTranslate, IConnectRondAnaData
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
        /// <summary>Number of readings: the section's points</summary>
        public int PointCount { get { return Section == null ? 0 : Section.Length(); } }
        /// <summary>Pitch of the readings along the section</summary>
        public double DataPitch { get { return PointCount < 2 ? 0 : (Section[PointCount - 1].X - Section[0].X) / (PointCount - 1); } }
        /// <summary>Start of the readings: the section's first position</summary>
        public double MesStartPos { get { return PointCount == 0 ? 0 : Section[0].X; } }
        /// <summary>Diameter of the turn whose circumference the readings span</summary>
        public double Diam { get { return DataPitch * PointCount / Math.PI; } }
        /// <summary>Angle of the readings: one turn</summary>
        public double MeasAngle { get { return 360; } }
        /// <summary>Start angle: the section's start</summary>
        public double MeasStartAngle { get { return 0; } }
        /// <summary>Angle travelled before the readings: none</summary>
        public double BeforeTravelAngle { get { return 0; } }
        /// <summary>Measuring range of the measurement analysed</summary>
        public double MeasureRange { get { return MeasInfo.MeasRange; } }
        /// <summary>Measuring speed of the measurement analysed</summary>
        public double MeasureSpeed { get { return MeasInfo.MeasSpeed; } }
        /// <summary>Machine of the measurement analysed</summary>
        public string MachineResKey { get { return MeasInfo.MachineName; } }
        /// <summary>Measurement of the contour analysis that handed the section over</summary>
        private MeasureDataInfo MeasInfo { get { return ((FormDataContAna)OriginFormData).MeasureData.MeasDataInfo; } }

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
        /// <summary>Readings: the section's heights</summary>
        public double[] GetDRPoints()
        {
            return Enumerable.Range(0, PointCount).Select(i => Section[i].Z).ToArray();
        }

        /// <summary>Hand-overs to contour analysis: each roundness kind, then the surface kind</summary>
        public override List<C1Command> MenuAnalysis()
        {
            return Enum.GetValues(typeof(E_TranslateRondProcess)).Cast<E_TranslateRondProcess?>().Concat(new E_TranslateRondProcess?[] { null })
                .Select(o => new C1Command { UserData = new HostHandOverItem(this, o) }).ToList();
        }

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
