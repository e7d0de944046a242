// Stand-in for the host program's main window (not in this tree): its entries for files, documents, settings and data-node tools.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using Brasanor.Selrazo.Calc2d.Calc.PointArrayData.PointArrayData;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.File.DocumentExport.VersionDownInterface;
using Brasanor.Selrazo.Tims.Document.File.FormDataReplaceReader;
using Brasanor.Selrazo.Tims.Document.File.FormDataWriter;
using Brasanor.Selrazo.Tims.Document.File.FrameWriter;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using Brasanor.Selrazo.Tims.Document.LayoutReflection;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.Tool.ToolGeneralSettings;
using Brasanor.Selrazo.Tims.SysCond.CheckValue;
using Brasanor.Selrazo.Tims.SysCond.CommonDialog;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SystemController;

namespace ContAnaHost
{
    /// <summary>
    /// Entries of the main window that start the module's jobs: Document (save/open, data and frame files), Tools (settings,
    /// nominal generators, composite data) and Data tools (tools on the selected node).
    /// </summary>
    public partial class FrmHost
    {
        #region ----- Method -----
        /// <summary>
        /// Adds the Document, Tools and Data tools menus.
        /// </summary>
        private void AddEntries(MenuStrip oMenu)
        {
            ToolStripMenuItem loDocument = new ToolStripMenuItem("Document");
            AddEntry(loDocument, "Open document", OpenDocument);
            AddEntry(loDocument, "Save document", () => SaveDocument(null));
            AddEntry(loDocument, "Save document for older version", SaveDocumentOlder);
            AddEntry(loDocument, "Save data", SaveData);
            AddEntry(loDocument, "Replace data", ReplaceData);
            AddEntry(loDocument, "Open DSD contour data", OpenDsd);
            AddEntry(loDocument, "Export frame", ExportFrame);
            AddEntry(loDocument, "Save layout", SaveLayout);
            ToolStripMenuItem loTools = new ToolStripMenuItem("Tools");
            AddEntry(loTools, "General settings", ShowGeneralSettings);
            AddEntry(loTools, "Contour options", () => ((IOptionCond)DocumentSystem.ContAnaOptionCond).ShowSettingDialog());
            AddEntry(loTools, "Asphere nominal", moSystem.MakeFormDataImportNom);
            AddEntry(loTools, "CAD nominal converter", moSystem.StartAnaAssistantProgram);
            AddEntry(loTools, "Composite data", ShowCompositeData);
            ToolStripMenuItem loData = new ToolStripMenuItem("Data tools");
            AddEntry(loData, "Edit nominal", () => { if (((IFormContNomData)moDocumentControl.SelectFormData).ShowContNomCond()) moDocumentControl.SelectFormData.UpdateCalc(true); });
            AddEntry(loData, "Stylus parameters", () => AddUndo(((IFormMeasureDataStylusParameter)moDocumentControl.SelectFormData).ShowStylusParameter()));
            AddEntry(loData, "Auto coordinate system", () => AddUndo(((IFormAutoCoordSys)moDocumentControl.SelectFormData).ShowAutoCoordSysCond()));
            AddEntry(loData, "Measuring conditions", () => AddUndo(((IFormMeasureData)moDocumentControl.SelectFormData).ShowMeasureCond()));
            AddEntry(loData, "Re-measure", () => ((IFormMeasureData)moDocumentControl.SelectFormData).Remeasure());
            loData.DropDownOpening += (s, e) =>
            {
                AbstractFormData loNode = moDocumentControl.SelectFormData as AbstractFormData;
                bool[] ltEnabled = { loNode is IFormContNomData && loNode.IsEnabledEditNomData, loNode is IFormMeasureDataStylusParameter && loNode.IsEnabledChangeStylusParameter,
                    loNode is IFormAutoCoordSys && loNode.IsEnabledChangeAutoCoordSys, loNode is IFormMeasureData && loNode.IsEnabledChangeMeasure, loNode is IFormMeasureData && loNode.IsEnabledRemeasure };
                for (int i = 0; i < ltEnabled.Length; i++) loData.DropDownItems[i].Enabled = ltEnabled[i];
            };
            oMenu.Items.AddRange(new ToolStripItem[] { loDocument, loTools, loData });
        }

        /// <summary>
        /// Adds a menu item that runs oAction and shows the module's errors as the host does.
        /// </summary>
        private void AddEntry(ToolStripMenuItem oParent, string sText, Action oAction)
        {
            oParent.DropDownItems.Add(sText, null, (s, e) =>
            {
                try
                {
                    oAction();
                }
                catch (TimsException ex)
                {
                    ex.ShowMessage();
                }
            });
        }

        /// <summary>
        /// Runs a command that a dialog returned (null: cancelled) and keeps it in the undo list.
        /// </summary>
        internal void AddUndo(IUndoCommand oCommand)
        {
            if (oCommand == null) return;
            oCommand.Execute();
            moDocumentControl.AddUndoCommand(oCommand);
        }

        /// <summary>
        /// File the user chooses in a file dialog for one of the filters (nIndex: the filter chosen); null when cancelled
        /// or when there is no filter.
        /// </summary>
        private string ChooseFile(bool tSave, List<IDialogFilter> oFilters, out int nIndex)
        {
            nIndex = 0;
            if (oFilters == null || oFilters.Count == 0) return null;
            FileData loFile = tSave ? CondDialogFile.ShowSaveDialog("Save", oFilters, 1, "", "") : CondDialogFile.ShowOpenDialog("Open", oFilters, 1, "", "");
            nIndex = Math.Max(0, loFile.FilterIndex - 1);
            return loFile.Result == DialogResult.OK ? loFile.FileName : null;
        }

        /// <summary>
        /// Saves the selected node through one of its writers (none: nothing to do).
        /// </summary>
        private void SaveData()
        {
            List<IFormDataWriter> loWriters = (moDocumentControl.SelectFormData as AbstractFormData)?.FormDataWriter();
            string lsFile = ChooseFile(true, loWriters?.ConvertAll(o => o.Filter), out int lnIndex);
            if (lsFile == null) return;
            loWriters[lnIndex].SetActualFileName(lsFile);
            loWriters[lnIndex].Write(lsFile, moDocumentControl.SelectFormData);
        }

        /// <summary>
        /// Replaces the selected node's data from a file through one of its replace readers (none: nothing to do).
        /// </summary>
        private void ReplaceData()
        {
            List<IFormDataReplaceReader> loReaders = (moDocumentControl.SelectFormData as IFormDataReplace)?.FormDataReplaceReader();
            string lsFile = ChooseFile(false, loReaders?.ConvertAll(o => o.Filter), out int lnIndex);
            if (lsFile == null || loReaders[lnIndex].ReplaceFormData(lsFile, moDocumentControl.SelectFormData) == null) return;
            moDocumentControl.SelectFormData.UpdateCalc(true);
            moDocumentControl.OnChangeFormData(Brasanor.Selrazo.Tims.Document.Events.E_EventType.Change);
        }

        /// <summary>
        /// Reads the contour child of a double-layout (DSD) file through the system's child replace reader and runs
        /// the reader's items with the child selected (the creation of its analysis) as one command, framed by the reader's
        /// layout steps: the dual layout is reflected over the items' commands when the reader says so, then the double-clicks
        /// that dual mode leaves queued run (dual auto-run). A file that is no zip, or has no contour entry, goes to the
        /// module's reading as it is, which reports it.
        /// </summary>
        internal void OpenDsd()
        {
            string lsFile = ChooseFile(false, new List<IDialogFilter> { new HostFilter("dsd") }, out int lnIndex);
            if (lsFile == null) return;
            IChildReplaceReader loReader = moSystem.ChildReplaceReader();
            IFormData loChild = loReader.CreateReplaceFormData();
            using (DocZipStreamController loZip = new DocZipStreamController(FileVersionManager.Document))
            {
                try
                {
                    loZip.Open(lsFile);
                }
                catch (InvalidDataException)
                {
                    // No zip: no entries, which the module's reading reports.
                }
                string lsPath = loZip.EntryNames.FirstOrDefault(o => o.Contains("/contana/")) ?? "/contana/";
                ((IChildFormData)loChild).ExecuteReplace(((IChildFormData)loChild).ReadCreateFormData(loZip, Path.GetFileName(lsFile), lsPath.Substring(0, lsPath.IndexOf("/contana/"))));
                DualParentFormData loParent = new DualParentFormData { ChildContFormData = (IChildFormData)loChild };
                ((AbstractFormData)loChild).AddParentData(loParent);
                moDocumentControl.AddFormData(loParent);
                moDocumentControl.AddFormData(loChild);
            }
            CommandArray loArray = new CommandArray(true);
            try
            {
                // This host reads no surface child.
                bool ltLayout = loReader.LayoutPreProcess(null, loChild);
                foreach (IMenuItemCmdDocument loItem in loReader.MakeFrameMenuItem() ?? new List<IMenuItemCmdDocument>())
                {
                    (loItem.GetCommand(moDocumentControl) as CommandArray)?.CommandList.ForEach(loArray.Add);
                }
                if (ltLayout) loReader.LayoutProcess(loArray, moDocumentControl);
                ExecuteDblClick(loArray);
            }
            catch (TimsException ex)
            {
                ex.ShowMessage();
            }
            loReader.LayoutAfterProcess();
            moDocumentControl.AddUndoCommand(loArray);
            ShowDocument();
        }

        /// <summary>
        /// Runs the double-clicks queued in the commands of oArray, depth first in order.
        /// </summary>
        private static void ExecuteDblClick(CommandArray oArray)
        {
            foreach (IUndoCommand loCommand in oArray.CommandList)
            {
                if (loCommand is CommandArray loInner) ExecuteDblClick(loInner);
                (loCommand as IDblClickCommand)?.DblClick();
            }
        }

        /// <summary>
        /// Writes the selected frame (the one last clicked) through one of its writers.
        /// </summary>
        private void ExportFrame()
        {
            Frame loFrame = moSelectFrame;
            List<IFrameWriter> loWriters = loFrame?.FrameWriterList();
            string lsFile = ChooseFile(true, loWriters?.ConvertAll(o => o.Filter), out int lnIndex);
            if (lsFile != null) loWriters[lnIndex].Write(lsFile, loFrame);
        }

        /// <summary>
        /// The general settings dialog with the system's pages and the host's Dual page; OK applies every page,
        /// then the system.
        /// </summary>
        private void ShowGeneralSettings()
        {
            CondTreeNodeList loList = new CondTreeNodeList();
            using (FrmGeneralSettings loForm = new FrmGeneralSettings { Text = "General settings", Width = 900, Height = 600 })
            {
                moSystem.SetGeneralInfo();
                moSystem.MakeGeneralCondTreeNode(loList, loForm);
                loList.Add(DualPage(out Action loApplyDual));
                Panel loPanel = new Panel { Dock = DockStyle.Fill };
                CondTreeView loTree = new CondTreeView { Dock = DockStyle.Left, Width = 220, TargetMainPanel = loPanel };
                loList.List.ForEach(loTree.SetTreeNodes);
                FlowLayoutPanel loButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                loButtons.Controls.Add(new Button { Text = "Cancel", DialogResult = DialogResult.Cancel });
                loButtons.Controls.Add(new Button { Text = "OK", DialogResult = DialogResult.OK });
                loForm.Controls.AddRange(new Control[] { loPanel, loTree, loButtons });
                loTree.SelectNode = loTree.TopNode;
                if (loForm.ShowDialog(this) != DialogResult.OK) return;
                foreach (CondTreeNode loNode in loList.List.SelectMany(AllNodes)) ((CondPanelBase)loNode.PartnerCondTreeViewPanelControl).ApplyData();
                loApplyDual();
                moSystem.GeneralApplyData();
            }
        }

        /// <summary>
        /// The host's page of dual data: the dual display items and layout that the system handed over (SetGeneralInfo) and
        /// the host's own dual settings; oApply writes them back (on OK, before the system takes its part back).
        /// </summary>
        private static CondTreeNode DualPage(out Action oApply)
        {
            DisplayItemsGeneralInfo loInfo = GeneralSettingManager.DualContDisplayCond;
            CheckedListBox loItems = new CheckedListBox { Width = 300, Height = 60, CheckOnClick = true, FormattingEnabled = true };
            loInfo.SelectedItemList.ForEach(o => loItems.Items.Add(o, true));
            loInfo.UnselectedItemList.ForEach(o => loItems.Items.Add(o, false));
            loItems.Format += (s, e) => e.Value = ResManager.GetString(loInfo.ItemShortNameList[(string)e.ListItem]);
            CheckBox loReflect = new CheckBox { Text = "Reflect layout", AutoSize = true, Checked = loInfo.GeneralSetLayoutInfo.IsSelectedLayout };
            FileSelect.CtlLayoutList loLayouts = new FileSelect.CtlLayoutList { Width = 300, Height = 120 };
            loLayouts.InitData(loInfo.GeneralSetLayoutInfo.DefaultLayoutItem, E_LayoutListAnalysisType.ContAna);
            GeneralSettingCond loCond = GeneralSettingCond.GetInstance;
            CheckBox[] loFlags = new[]
            {
                new CheckBox { Text = "Auto-run contour analysis", Tag = loCond.DualDisplayItemCond.CheckIsAutoRunContAnalysis },
                new CheckBox { Text = "Auto-show surface conditions", Tag = loCond.DualDisplayItemCond.CheckIsAutoRunSurfCondDisp },
                new CheckBox { Text = "Create contour data", Tag = loCond.DualCreateAnaDataCond.CheckIsCreateContData },
                new CheckBox { Text = "Create surface data", Tag = loCond.DualCreateAnaDataCond.CheckIsCreateSurfData },
                new CheckBox { Text = "Create surface data first", Tag = loCond.DualCreateAnaDataCond.CheckIsCreateSurfDataFirst }
            };
            Array.ForEach(loFlags, o => { o.AutoSize = true; o.Checked = ((CheckBool)o.Tag).Data; });
            FlowLayoutPanel loFlow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            loFlow.Controls.AddRange(new Control[] { new Label { Text = "Display items", AutoSize = true }, loItems, loReflect, loLayouts });
            loFlow.Controls.AddRange(loFlags);
            CondPanelBase loPanel = new CondPanelBase();
            loPanel.Controls.Add(loFlow);
            oApply = () =>
            {
                List<string> loAll = loItems.Items.Cast<string>().ToList();
                loInfo.SelectedItemList.Clear();
                loInfo.SelectedItemList.AddRange(loItems.CheckedItems.Cast<string>());
                loInfo.UnselectedItemList.Clear();
                loInfo.UnselectedItemList.AddRange(loAll.Except(loInfo.SelectedItemList));
                loInfo.GeneralSetLayoutInfo.IsSelectedLayout = loReflect.Checked;
                loInfo.GeneralSetLayoutInfo.DefaultLayoutItem.Copy(loLayouts.SelectedItemCond);
                Array.ForEach(loFlags, o => ((CheckBool)o.Tag).Data = o.Checked);
            };
            return new CondTreeNode { ResKey = "Dual", PartnerCondTreeViewPanelControl = loPanel };
        }

        /// <summary>
        /// A node and all nodes under it.
        /// </summary>
        private static IEnumerable<CondTreeNode> AllNodes(CondTreeNode oNode)
        {
            return new[] { oNode }.Concat(oNode.Nodes.Cast<CondTreeNode>().SelectMany(AllNodes));
        }

        /// <summary>
        /// The composite-data window: the records of the selected analysis (none selected: nothing to do).
        /// </summary>
        private void ShowCompositeData()
        {
            if ((moDocumentControl.SelectFormData as AbstractFormData)?.AnalysisFormDataType != E_AnalysisFormDataType.ContAna) return;
            ICondCompositeData loCond = moSystem.CondCompositeDataNew();
            loCond.FormData = (IAnalysisResultData)moDocumentControl.SelectFormData;
            var loRows = moSystem.GetCompositeDataDispParam(loCond, null).Select(o => new { o.AnaData, o.Symbol, o.Actual, o.Unit, o.Nominal, o.Deviation, o.Upper, o.Lower, o.JudgeResult }).ToList();
            Form loForm = new Form { Text = "Composite data", Width = 900, Height = 500 };
            loForm.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = loRows, ReadOnly = true });
            loForm.Show(this);
        }
        #endregion

        #region ----- Document file -----
        /// <summary>
        /// Saves the document (the form data through their DocSave and DocInfoSave, the frames serialized and through their DocSave) into a
        /// zip file, after reporting the options that the licence lacks. oVersion: the older version to save for, null for this one.
        /// </summary>
        internal void SaveDocument(VersionInfo oVersion)
        {
            CheckDocumentOption loCheck = new CheckDocumentOption();
            moDocumentControl.Document.FormDataList.ForEach(o => ((AbstractFormData)o).CheckOption(loCheck));
            moDocumentControl.Document.FrameList.ForEach(o => o.CheckOption(loCheck));
            if (loCheck.Missing.Count > 0) MessageBox.Show(this, "Options this document uses that the licence lacks: " + string.Join(", ", loCheck.Missing), Text);
            string lsFile = ChooseFile(true, new List<IDialogFilter> { new HostFilter("tdoc") }, out int lnIndex);
            if (lsFile == null) return;
            WriteDocument(moDocumentControl.Document, lsFile, FileVersionManager.Document);
            if (oVersion == null) return;
            Document loCopy = ReadDocument(new Brasanor.Selrazo.Tims.Document.Control.DocumentControl().Document, lsFile);
            foreach (AbstractFormData loData in loCopy.FormDataList.Cast<AbstractFormData>().Where(o => o.FormData != E_FormData.Analysis).ToList())
            {
                foreach (IVersionDown loStep in loData.VersionDownList.Where(o => oVersion.IsOld(o.DocumentVersion)))
                {
                    if (loStep.CheckIsDelete()) loCopy.FormDataList.RemoveAll(o => o == loData || ((AbstractFormData)o).SearchParentFormData(loData));
                    else if (loStep.CheckIsModify()) loStep.VersionDown();
                }
            }
            loCopy.FrameList.RemoveAll(o => o.FormDataList.Exists(d => !loCopy.FormDataList.Contains(d)));
            WriteDocument(loCopy, lsFile, oVersion);
        }

        /// <summary>
        /// Saves a copy of the document for the version the user chooses, with each node's version-down steps applied.
        /// </summary>
        private void SaveDocumentOlder()
        {
            ComboBox loVersions = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, DataSource = Enum.GetValues(typeof(E_DocumentVersion)) };
            using (Form loForm = new Form { Text = "Save for older version", Width = 320, Height = 110 })
            {
                Button loOk = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                loForm.Controls.AddRange(new Control[] { loVersions, loOk });
                loForm.AcceptButton = loOk;
                if (loForm.ShowDialog(this) != DialogResult.OK) return;
            }
            // The older version is the one just before the chosen change (change n came with version 3.(n+1)).
            SaveDocument(new VersionInfo(new Version(3, (int)loVersions.SelectedItem)));
        }

        /// <summary>
        /// Opens a document file in place of the document shown, once it is read whole (a file that is no document
        /// leaves the shown one as it is).
        /// </summary>
        internal void OpenDocument()
        {
            string lsFile = ChooseFile(false, new List<IDialogFilter> { new HostFilter("tdoc") }, out int lnIndex);
            if (lsFile == null) return;
            Document loRead = ReadDocument(new Brasanor.Selrazo.Tims.Document.Control.DocumentControl().Document, lsFile);
            moDocumentControl.NonActiveDblClickFrame();
            moDocumentControl.Document.FrameList.ToList().ForEach(o => { o.BeforeDelete(); o.Dispose(); });
            moDocumentControl.Document.FormDataList.Clear();
            moDocumentControl.UndoRedoManager.UndoRedoBufferClear();
            moDocumentControl.Document.FormDataList.AddRange(loRead.FormDataList);
            loRead.FrameList.ForEach(moDocumentControl.Document.AddFrame);
            moDocumentControl.OnChangeFormData(Brasanor.Selrazo.Tims.Document.Events.E_EventType.Change);
        }

        /// <summary>
        /// Writes the document's form data and frames with a list of their types and links.
        /// </summary>
        private static void WriteDocument(Document oDocument, string sFile, VersionInfo oVersion)
        {
            XElement loList = new XElement("Document", new XAttribute("Version", oVersion));
            using (DocZipStreamController loZip = new DocZipStreamController(oVersion))
            {
                loZip.Create(sFile);
                for (int i = 0; i < oDocument.FormDataList.Count; i++)
                {
                    AbstractFormData loData = (AbstractFormData)oDocument.FormDataList[i];
                    loList.Add(new XElement("FormData", new XAttribute("Type", loData.GetType().AssemblyQualifiedName), new XAttribute("Overlap", loData.IsOverlapCont),
                        loData.ParentDataList.Select(o => new XElement("Parent", oDocument.FormDataIndex(o)))));
                    loData.DocSave(loZip, "FormData\\" + i);
                    loData.DocInfoSave(loZip, "FormData\\" + i);
                }
                for (int i = 0; i < oDocument.FrameList.Count; i++)
                {
                    Frame loFrame = oDocument.FrameList[i];
                    loList.Add(new XElement("Frame", new XAttribute("Type", loFrame.GetType().AssemblyQualifiedName), new XAttribute("X", loFrame.Location.X),
                        new XAttribute("Y", loFrame.Location.Y), new XAttribute("Width", loFrame.Width), new XAttribute("Height", loFrame.Height),
                        loFrame.FormDataList.Select(o => new XElement("Data", oDocument.FormDataIndex(o)))));
                    using (Stream loStream = loZip.GetWriter("Frame\\" + i + "\\Frame.xml")) new XmlSerializer(loFrame.GetType()).Serialize(loStream, loFrame);
                    loFrame.DocSave(loZip, "Frame\\" + i);
                }
                using (Stream loStream = loZip.GetWriter("Document.xml")) loList.Save(loStream);
            }
        }

        /// <summary>
        /// Reads a document file into oDocument: makes each form data and frame of its type, loads it, links it and
        /// brings it up to date from the file's version.
        /// </summary>
        private static Document ReadDocument(Document oDocument, string sFile)
        {
            using (DocZipStreamController loZip = new DocZipStreamController(FileVersionManager.Document))
            {
                loZip.Open(sFile);
                XElement loList = XElement.Load(loZip.GetReader("Document.xml"));
                VersionInfo loVersion = new VersionInfo((string)loList.Attribute("Version"));
                List<AbstractFormData> loDataList = new List<AbstractFormData>();
                foreach (XElement loItem in loList.Elements("FormData"))
                {
                    AbstractFormData loData = (AbstractFormData)Activator.CreateInstance(Type.GetType((string)loItem.Attribute("Type"), true));
                    loData.IsOverlapCont = (bool?)loItem.Attribute("Overlap") == true;
                    loData.DocLoad(loZip, "FormData\\" + loDataList.Count);
                    loData.DocInfoLoad(loZip, "FormData\\" + loDataList.Count);
                    loItem.Elements("Parent").ToList().ForEach(o => loData.AddParentDataIndex((int)o));
                    if (loData is IFormMeasureData) loData.MeasureCncCommand = new HostCncCommand();
                    oDocument.FormDataList.Add(loData);
                    loDataList.Add(loData);
                }
                loDataList.ForEach(o => { o.MakeParentDataLink(oDocument); o.CalcDataCondtionWhenRead(); o.UpdateFormData(loVersion); });
                loDataList.ForEach(o => { o.UpdateCalc(false, true); o.UpdateFormDataAfterUpdateCalc(loVersion); });
                int lnFrame = 0;
                foreach (XElement loItem in loList.Elements("Frame"))
                {
                    Frame loFrame = (Frame)new XmlSerializer(Type.GetType((string)loItem.Attribute("Type"), true)).Deserialize(loZip.GetReader("Frame\\" + lnFrame + "\\Frame.xml"));
                    loItem.Elements("Data").ToList().ForEach(o => loFrame.AddFormData(oDocument.FormDataList[(int)o]));
                    loFrame.Location = new PointF((float)loItem.Attribute("X"), (float)loItem.Attribute("Y"));
                    loFrame.Width = (double)loItem.Attribute("Width");
                    loFrame.Height = (double)loItem.Attribute("Height");
                    loFrame.DocLoad(loZip, "Frame\\" + lnFrame++);
                    oDocument.AddFrame(loFrame);
                    loFrame.UpdateFrame(loVersion);
                    loFrame.UpdateCalc(false, true);
                }
            }
            return oDocument;
        }
        #endregion

        /// <summary>
        /// File type of the host's own files (documents, DSD files).
        /// </summary>
        private class HostFilter : IDialogFilter
        {
            /// <summary>File type of the extension sExtension.</summary>
            public HostFilter(string sExtension)
            {
                Extension = sExtension;
            }

            /// <summary>Text of the file type.</summary>
            public string Description { get { return Extension.ToUpperInvariant(); } }

            /// <summary>Extension without dot.</summary>
            public string Extension { get; }
        }
    }
}
