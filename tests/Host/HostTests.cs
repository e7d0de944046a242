using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LengthUnit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.ProjectionMethod;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.ApplyContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo;
using Brasanor.Selrazo.Tims.ContAna.StylusParameter;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.Document.Panel;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Brasanor.Selrazo.Tims.SystemController;
using ContAna.Tests.Analysis;
using ContAna.Tests.Files;
using ContAna.Tests.Output;
using ContAnaHost;
using Xunit;

namespace ContAna.Tests.Host
{
    /// <summary>
    /// The host window's entries: errors reach the user, a DSD read gets its analysis, an older-version document reopens,
    /// a dialog's command runs.
    /// </summary>
    public class HostTests
    {
        /// <summary>Apply analysis with no analysis shows the module's message; a file that is no document or DSD leaves the
        /// document whole (the window's handler shows the error) or gives the module's message.</summary>
        [Fact]
        public void ErrorsReachTheUserAndLeaveTheDocumentWhole()
        {
            var loDoc = new OutputDoc(11);
            var loHost = new FrmHost(TestData.System, loDoc.Doc);
            string lsFile = TestData.NewFile("prn");
            File.WriteAllText(lsFile, "0.0 0.0\n0.1 0.0\n");

            Assert.Throws<InvalidDataException>(() => Answer(lsFile, loHost.OpenDocument));
            Assert.Equal(2, loDoc.Doc.Document.FormDataList.Count);
            Assert.Equal("E0230004", Assert.Throws<TimsErrorException>(() => Answer(lsFile, loHost.OpenDsd)).ErrorId);

            loDoc.Doc.DeleteFormData(loDoc.Manager);
            loDoc.Doc.SelectFormData = loDoc.Data;
            Assert.Equal("E0125400", Answer(null, () => loHost.RunCommand(new MenuItemApplyContAna())));
        }

        /// <summary>Contour data read from a DSD file gets its analysis.</summary>
        [Fact]
        public void DsdContourDataGetsItsAnalysis()
        {
            var loDoc = TestData.StartHost();
            SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.Surf, new HostAnalysisSystem());
            Answer(DsdTests.WriteDsd(20), new FrmHost(TestData.System, loDoc).OpenDsd);

            Assert.IsType<ImportDataChild>(loDoc.Document.FormDataList.OfType<ContAnaManager>().Single().ParentDataList.Single());
        }

        /// <summary>With the dual layout chosen and dual auto-run, a DSD's contour analysis gets its frame where the
        /// layout says and is run (its frame activated).</summary>
        [Fact]
        public void DsdContourDataGetsTheDualLayoutAndRuns()
        {
            var loDoc = TestData.StartHost();
            SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.Surf, new HostAnalysisSystem());
            DualTests.WithDualLayoutAndAutoRun(() => Answer(DsdTests.WriteDsd(20), new FrmHost(TestData.System, loDoc).OpenDsd));
            var loFrame = loDoc.Document.FrameList.OfType<FrameContAna>().Single();
            Assert.Equal(new PointF(20, 30), loFrame.Location);
            Assert.Same(loFrame, loDoc.DblClickFrame);
        }

        /// <summary>The data-info frame of a DSD's contour data draws the data's measurement info (the data is its own
        /// origin, not the dual container above it).</summary>
        [Fact]
        public void DsdContourDataInfoFrameDraws()
        {
            var loDoc = TestData.StartHost();
            SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.Surf, new HostAnalysisSystem());
            var loItems = ContAnaSystemCond.GetInstance.GeneralSettingDualCond.DualContAnaDispItem;
            loItems.Add(Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem.DisplayItemsInfo.E_DisplayItems.DataInfoDisp);
            try
            {
                Answer(DsdTests.WriteDsd(20), new FrmHost(TestData.System, loDoc).OpenDsd);
            }
            finally
            {
                loItems.RemoveAt(loItems.Count - 1);
            }
            using (Bitmap loBitmap = new Bitmap(800, 600))
            using (Graphics loGraphics = Graphics.FromImage(loBitmap))
            {
                loGraphics.PageUnit = GraphicsUnit.Millimeter;
                loDoc.Document.FrameList.OfType<FrameMeasureInfo>().Single().Draw(loGraphics);
            }
        }

        /// <summary>Data an older version can't hold is left out with its analysis and frames; the document reopens.</summary>
        [Fact]
        public void DocumentForAnOlderVersionReopens()
        {
            var loDoc = TestData.StartHost();
            var loHost = new FrmHost(TestData.System, loDoc);
            foreach (int n in new[] { 20, 30 })
            {
                loDoc.AddFormData(TestData.OpenCud(CrdTests.MakeData(n)));
                loHost.RunCommand(new MenuItemCreateFileContAna(false));
            }
            ((FormDataContAna)loDoc.Document.FormDataList[0]).DiscontinuityPointData.DiscontinuityList.Add(5);
            string lsFile = TestData.NewFile("tdoc");
            Answer(lsFile, () => loHost.SaveDocument(new VersionInfo(new Version(3, (int)E_DocumentVersion.Doc_Version_101))));

            Answer(lsFile, loHost.OpenDocument);

            Assert.Equal(30, ((FormDataContAna)loDoc.Document.FormDataList[0]).MeasureData.Point2d.Length());
            Assert.Equal(2, loDoc.Document.FormDataList.Count);
            Assert.Same(loDoc.Document.FormDataList[1], loDoc.Document.FrameList.Single().FormDataList.Single());
        }

        /// <summary>The stylus parameters the dialog returns are applied at once and taken back by Undo.</summary>
        [Fact]
        public void StylusParametersAreAppliedAndUndone()
        {
            var loDoc = new OutputDoc(11);
            var loData = (FormDataContAna)loDoc.Data;
            var loNew = loData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.Clone();
            loNew.StylusRadiusR1 = 40;

            new FrmHost(TestData.System, loDoc.Doc).AddUndo(new CommandChangeStylusParameter(loData, loNew));
            Assert.Equal(40, loData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR1);

            loDoc.Doc.UndoRedoManager.Undo();
            Assert.Equal(0, loData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR1);
        }

        /// <summary>File > Import offers the nominal reader, which opens a .nom as nominal data without the option.</summary>
        [Fact]
        public void FileImportOpensANomFileAsNominalData()
        {
            var loDoc = TestData.StartHost();
            var loHost = new FrmHost(TestData.System, loDoc);
            string lsFile = TextImportTests.WriteText(NomTests.MakeNom(0, NomTests.Points(5)), "nom");

            Answer(lsFile, () => FileItem(loHost, "Import", "NomReader").PerformClick());

            Assert.Equal(5, loDoc.Document.FormDataList.OfType<NominalData>().Single().PointData.Length());
        }

        /// <summary>The readers are made when File opens, so an import after a ZY/inch one offers ZY/inch.</summary>
        [Fact]
        public void ASecondImportOffersTheLastProjectionAndUnit()
        {
            TextImportTests.SetDefault(ProjectionMethodCond.E_ProjectionType.XY, LengthUnitCond.E_LengthUnitType.MM);
            var loDoc = TestData.StartHost();
            using (var loHost = new FrmHost(TestData.System, loDoc))
            {
                // The projection/unit dialog takes the shown main window as its owner.
                loHost.Show();
                FileItem(loHost, "Import");
                TextImportTests.SetDefault(ProjectionMethodCond.E_ProjectionType.ZY, LengthUnitCond.E_LengthUnitType.Inch);

                string lsFile = TextImportTests.WriteText(string.Concat(Enumerable.Range(3, 6).Select(i => "1\t2\t" + i + "\n")));
                Answer(lsFile, () => FileItem(loHost, "Import", "TabMeasureDataFileRead").PerformClick());
                // The new analysis' active view goes with the window.
                loDoc.NonActiveDblClickFrame();
            }

            var loPoint = loDoc.Document.FormDataList.OfType<ImportData>().Single().MeasureData.Point2d[0];
            Assert.Equal(3 * 25400.0, loPoint.X, 6);
            Assert.Equal(2 * 25400.0, loPoint.Z, 6);
        }

        /// <summary>The active frame's side panels have splitters that widen the page, a calc-result frame's toolbar is one
        /// bar high, and the page has room past its frames for a click that ends the activation.</summary>
        [Fact]
        public void PanelsLeaveThePageItsRoom()
        {
            var loHost = HostWithFrame(new MenuItemCreateFrameCalcResult(), out DocumentControl loDoc);
            loDoc.ActiveDblClickFrame(loDoc.Document.FrameList.OfType<FrameCalcResult>().Single());
            loHost.ShowPanels();
            Assert.InRange(loHost.Controls.OfType<FrameCalcResultToolbar>().Single().Height, 20, 30);

            loDoc.ActiveDblClickFrame(loDoc.Document.FrameList.OfType<FrameContAna>().Single());
            loHost.ShowPanels();
            loHost.Controls.OfType<Splitter>().Single(o => o.Dock == DockStyle.Right).SplitPosition = 300;
            Assert.Equal(300, loHost.Controls.OfType<ResultControl>().Single().Width);
            Assert.True(Page(loHost).AutoScrollMinSize.Height > loDoc.Document.FrameList.Max(o => o.InnerRectanglePixelZoom.Bottom));
        }

        /// <summary>A click on a contour frame keeps the data-info frame's toolbar until the double click, so the page
        /// stays under the second click.</summary>
        [Fact]
        public void AClickOnAContourFrameKeepsTheDataInfoToolbar()
        {
            var loHost = HostWithFrame(new MenuItemMeasureInfo(), out DocumentControl loDoc);
            foreach (Rectangle loRect in new[] { loDoc.Document.FrameList.OfType<FrameMeasureInfo>().Single().InnerRectanglePixelZoom, loDoc.Document.FrameList.OfType<FrameContAna>().Single().InnerRectanglePixelZoom })
            {
                Point loAt = loRect.Location + new Size(10, 10);
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Page(loHost), new object[] { new MouseEventArgs(MouseButtons.Left, 1, loAt.X, loAt.Y, 0) });
                loHost.ShowPanels();
                Assert.Single(loHost.Controls.OfType<FrameMeasureInfoToolbar>());
            }
        }

        /// <summary>Edit > Delete frame: the deleted data-info frame is gone from the page, its analysis and the reopened document,
        /// also after Edit > Undo and Redo.</summary>
        [Fact]
        public void ADeletedFrameStaysDeletedInTheReopenedDocument()
        {
            var loHost = HostWithFrame(new MenuItemMeasureInfo(), out DocumentControl loDoc);

            loHost.DeleteFrame(loDoc.Document.FrameList.OfType<FrameMeasureInfo>().Single());
            loHost.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(o => o.Text == "Edit").DropDownItems.OfType<ToolStripMenuItem>().Take(2).ToList().ForEach(o => o.PerformClick());
            string lsFile = TestData.NewFile("tdoc");
            Answer(lsFile, () => loHost.SaveDocument(null));
            Answer(lsFile, loHost.OpenDocument);

            Assert.Empty(loDoc.Document.FrameList.OfType<FrameMeasureInfo>());
            Assert.Empty(loDoc.Document.FormDataList.OfType<ContAnaManager>().Single().FrameList.OfType<FrameMeasureInfo>());
            Assert.Empty(Page(loHost).Controls.OfType<FrameMeasureInfo>());
        }

        /// <summary>The File menu's item at the path, the menu opened first as a user opens it.</summary>
        private static ToolStripMenuItem FileItem(FrmHost oHost, params string[] sPath)
        {
            ToolStripMenuItem loItem = oHost.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(o => o.Text == "File");
            loItem.ShowDropDown();
            loItem.HideDropDown();
            return sPath.Aggregate(loItem, (o, s) => o.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == s || i.Text.StartsWith(s + " (")));
        }

        /// <summary>The host window's page.</summary>
        private static Panel Page(FrmHost oHost)
        {
            return oHost.Controls.OfType<Panel>().Single(o => o.Dock == DockStyle.Fill);
        }

        /// <summary>A host window on a new analysis with the frame that oItem places.</summary>
        private static FrmHost HostWithFrame(IMenuItemCmdDocument oItem, out DocumentControl oDoc)
        {
            oDoc = AnaDoc.NewDocument();
            var loHost = new FrmHost(TestData.System, oDoc);
            AnaDoc.CreateAnalysis(oDoc);
            loHost.RunCommand(oItem);
            return loHost;
        }

        /// <summary>Runs oAction while a timer answers the dialogs it opens: Mono's file dialog with sFile, a message box
        /// closed; gives the text of the last message box (Mono's box keeps it in msgbox_text).</summary>
        private static string Answer(string sFile, Action oAction)
        {
            string lsShown = null;
            using (var loTimer = new Timer { Interval = 300 })
            {
                loTimer.Tick += (o, e) =>
                {
                    foreach (Form loForm in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (loForm.GetType().Name.Contains("MessageBox"))
                        {
                            lsShown = (string)loForm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(loForm);
                            loForm.Close();
                        }
                        else if (loForm.GetType().Name == "FrmProjectionLengthUnitCond")
                        {
                            All(loForm).OfType<Button>().First(b => b.Text == "Res_OK").PerformClick();
                        }
                        else if (loForm.GetType().Name == "DialogForm")
                        {
                            Control[] loControls = All(loForm).ToArray();
                            loControls.OfType<ComboBox>().Last(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = sFile;
                            loControls.OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
                        }
                    }
                };
                loTimer.Start();
                oAction();
            }
            return lsShown;
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control oControl)
        {
            return oControl.Controls.Cast<Control>().SelectMany(o => new[] { o }.Concat(All(o)));
        }
    }
}
