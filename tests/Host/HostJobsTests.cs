/*
 * Tests the host's part in building contour analyses: dual parents and dual items, the Analysis >
 * Dual menu item, a section node handing its section back, and a saved layout placing a new
 * analysis' frames. Each test builds its document through shared test helpers. Tests that go
 * through the analysis system table register a HostAnalysisSystem for Surf before running any
 * command.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer.NormalCalc;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using Brasanor.Selrazo.Tims.Document.LayoutReflection;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.SystemController;
using ContAna.Tests.Analysis;
using ContAna.Tests.Process;
using ContAnaHost;
using Xunit;

namespace ContAna.Tests.Host
{
    /// <summary>
    /// The host's part in dual data, data handed over by other systems and layout reflection.
    /// </summary>
    public class HostJobsTests
    {
        /// <summary>
        /// Running the dual parent's single item, then the frame menu's single dual item with the
        /// parent selected, must leave two analyses on the contour child.
        /// </summary>
        [Fact]
        public void DualParentsSurfaceContourItemAndDualItemsMakeTheAnalysisOfTheContourChild()
        {
            var loDoc = DualTests.DualDocument(out MeasureDataContAnaChild loChild, out DualParentFormData loParent);
            // Registered before any command is made, so the table's Surf entry is the host's
            // system when the items run.
            SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.Surf, new HostAnalysisSystem());

            loDoc.AddUndoCommand(HostAnalysisSystem.DualParentItems(loParent).Single().GetCommand(loDoc));
            loDoc.SelectFormData = loParent;
            loDoc.AddUndoCommand(HostAnalysisSystem.DualItems(TestData.System.MakeFrameMenuItemDual()).Single().GetCommand(loDoc));

            // ParentData(0) is each manager's first parent, so counting managers whose first
            // parent is the child counts both commands' results.
            Assert.Equal(2, loDoc.Document.FormDataList.OfType<ContAnaManager>().Count(o => o.ParentData(0) == loChild));
        }

        /// <summary>Analysis > Dual is offered for a dual parent and not for an analysis node, where its item threw
        /// InvalidCastException.</summary>
        [Fact]
        public void DualItemsAreOfferedForADualParentNotForAnAnalysis()
        {
            var loDoc = DualTests.DualDocument(out MeasureDataContAnaChild loChild, out DualParentFormData loParent);
            var loHost = new FrmHost(TestData.System, loDoc);
            loDoc.SelectFormData = loChild;
            // Create File ContAna gives the child its analysis, so the document holds exactly one
            // ContAnaManager for the first assertion's Single.
            loHost.RunCommand(new MenuItemCreateFileContAna(false));
            var loAnalysis = loHost.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(o => o.Text == "Analysis");
            // Selects o, then opens and closes the Analysis drop-down as a user would, so the menu
            // refreshes its items for that selection before Dual's Enabled state is read.
            System.Func<IFormData, bool> loOffered = o =>
            {
                loDoc.SelectFormData = o;
                loAnalysis.ShowDropDown();
                loAnalysis.HideDropDown();
                return loAnalysis.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Dual").Enabled;
            };

            Assert.False(loOffered(loDoc.Document.FormDataList.OfType<ContAnaManager>().Single()));
            Assert.True(loOffered(loParent));
        }

        [Fact]
        public void ASectionNodeHandsItsSectionBackAsANewContourAnalysis()
        {
            ProcessDoc loDoc = new ProcessDoc();
            SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.Surf, new HostAnalysisSystem());
            loDoc.Run(new CalcNormalSurfData(), 150, 199);
            // The last form data the process run leaves is the section, cast to HostTranslateData.
            var loSection = (HostTranslateData)loDoc.Doc.Document.FormDataList.Last();

            // Picks the analysis menu entry whose HostHandOverItem resource key contains
            // StraightnessR; the same UserData object is then used as the command item.
            IMenuItemCmdDocument loItem = (IMenuItemCmdDocument)loSection.MenuAnalysis().Single(o => ((HostHandOverItem)o.UserData).ResKey.Contains("StraightnessR")).UserData;
            loDoc.Doc.AddUndoCommand(loItem.GetCommand(loDoc.Doc));

            // The newest manager's first parent is the straightness node made from the section.
            var loNode = (ProcessDataStraightnessR)loDoc.Doc.Document.FormDataList.OfType<ContAnaManager>().Last().ParentData(0);
            Assert.Same(loSection, loNode.ParentFormData);
            // The first 50 Z values must match exactly, while X at index 49 is compared only to 6
            // decimal places.
            Assert.Equal(Enumerable.Range(0, 50).Select(i => loSection.Section[i].Z), Enumerable.Range(0, 50).Select(i => loNode.PointList[i].Z));
            Assert.Equal(loSection.Section[49].X, loNode.PointList[49].X, 6);
        }

        [Fact]
        public void ASavedLayoutIsListedAndANewAnalysisTakesItsFramesPlaces()
        {
            var loDoc = AnaDoc.NewDocument();
            AnaDoc.CreateAnalysis(loDoc);
            // Moving the first analysis' first frame to (30, 40) gives the layout a place that
            // differs from a default one.
            loDoc.Document.FrameList[0].Location = new System.Drawing.PointF(30, 40);
            // The layout folder may not exist yet, so it is created before the layout is written
            // there.
            Directory.CreateDirectory(FileSelect.LayoutFolderPath);
            FrmHost.WriteLayout(loDoc.Document, Path.Combine(FileSelect.LayoutFolderPath, "page.lay"));
            var loList = new FileSelect.CtlLayoutList();
            loList.InitData(new LayoutItemCond(), E_LayoutListAnalysisType.OnlyResultFile);
            // Selecting by name and reading it back shows that the written file is listed.
            loList.SelectedItem = "page.lay";
            Assert.Equal("page.lay", loList.SelectedItem);

            GeneralSettingLayoutInfo loLayout = ContAnaSystemCond.GetInstance.GeneralSettingLayoutCond;
            // Copying the selection into the default layout item and setting IsSelectedLayout
            // makes the next analysis use that layout.
            loLayout.DefaultLayoutItem.Copy(loList.SelectedItemCond);
            loLayout.IsSelectedLayout = true;
            loDoc.AddFormData(AnaDoc.ReadMeasured());
            try
            {
                AnaDoc.CreateAnalysis(loDoc);
            }
            finally
            {
                // Cleared in finally so later tests run without the chosen layout, even if
                // creating the analysis throws.
                loLayout.IsSelectedLayout = false;
            }
            // New frames are those whose first form data is the last form data, the analysis just
            // made.
            var loNew = loDoc.Document.FrameList.Where(o => o.FormDataList[0] == loDoc.Document.FormDataList.Last()).ToList();
            // Type, location and size of old and new frames, compared in order, must match, so the
            // moved frame's (30, 40) is taken again.
            Assert.Equal(loDoc.Document.FrameList.Except(loNew).Select(o => o.GetType().Name + o.Location + o.Size), loNew.Select(o => o.GetType().Name + o.Location + o.Size));
        }
    }
}
