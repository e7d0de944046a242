/*
 * Checks the combined surface-and-contour menu run on dual-measured data: the contour analysis
 * must be made on the MeasureDataContAnaChild, not on its DualParentFormData. DualDocument builds
 * the pair, and WithDualLayoutAndAutoRun switches shared dual settings on around a run and off
 * afterwards. One test fills the menu item's contour and surface lists by hand. The other gets the
 * item from the child's own menu and also checks the frame placement and activation.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using Brasanor.Selrazo.Tims.Document.Menu;
using Xunit;

namespace ContAna.Tests.Analysis
{
    /// <summary>
    /// Surface + contour analysis on dual-measured data: the contour side is made on the contour child.
    /// </summary>
    public class DualTests
    {
        /// <summary>A new active document holding measured contour child data and its dual parent (selected).</summary>
        internal static DocumentControl DualDocument(out MeasureDataContAnaChild oChild, out DualParentFormData oParent)
        {
            oChild = new MeasureDataContAnaChild();
            // The child takes the arc points of a freshly built measured data, and UpdateCalc
            // recomputes it.
            oChild.MeasureData.Point2d = AnaDoc.Measured().MeasureData.Point2d;
            oChild.UpdateCalc(true);
            // The parent links to its contour side only through ChildContFormData.
            oParent = new DualParentFormData { ChildContFormData = oChild };
            // The child is added first and the parent after it, so the parent ends up as the
            // selected data.
            var loDoc = AnaDoc.NewDocument(oChild);
            loDoc.AddFormData(oParent);
            return loDoc;
        }

        [Fact]
        public void DualRunMakesTheContourAnalysisOnTheContourChild()
        {
            var loDoc = DualDocument(out MeasureDataContAnaChild loChild, out _);

            var loDual = GeneralSettingCond.GetInstance.DualCreateAnaDataCond;
            // The old value is kept so the finally block restores the shared setting.
            bool ltOld = loDual.IsCreateContData;
            loDual.IsCreateContData = true;
            try
            {
                var loItem = new MenuItemSurfAnaContAna();
                // The contour list gets the system's dual menu items and the surface list stays
                // empty, so only the contour side is made.
                loItem.ContList(TestData.System.MakeFrameMenuItemDual());
                loItem.SurfList(new List<IMenuItemCmdDocument>());
                loDoc.AddUndoCommand(loItem.GetCommand(loDoc));
            }
            finally
            {
                loDual.IsCreateContData = ltOld;
            }
            var loManager = loDoc.Document.FormDataList.OfType<ContAnaManager>().Single();
            Assert.Same(loChild, loManager.ParentData(0));
            Assert.Single(loDoc.Document.FrameList.OfType<FrameContAna>(), o => o.ContAnaManager == loManager);
        }

        /// <summary>With a dual layout and dual auto-run, the contour analysis made on the contour child gets the layout's
        /// frame at its place and is run (its frame activated).</summary>
        [Fact]
        public void DualRunWithALayoutPlacesTheContourFrameAndRunsIt()
        {
            var loDoc = DualDocument(out MeasureDataContAnaChild loChild, out _);
            WithDualLayoutAndAutoRun(() =>
            {
                // The child's menu carries the item in UserData. It is passed back to the child's
                // MenuItemSurfAnaContAna before GetCommand runs.
                var loItem = (MenuItemSurfAnaContAna)loChild.MakeMenuSurfAnaContAna().UserData;
                loChild.MenuItemSurfAnaContAna(loItem);
                loDoc.AddUndoCommand(loItem.GetCommand(loDoc));
            });
            var loFrame = loDoc.Document.FrameList.OfType<FrameContAna>().Single();
            // Location and width come from the layout line written by WithDualLayoutAndAutoRun.
            // DblClickFrame being this frame shows the auto run activated it.
            Assert.Equal(new PointF(20, 30), loFrame.Location);
            Assert.Equal(150, loFrame.Width);
            Assert.Same(loFrame, loDoc.DblClickFrame);
        }

        /// <summary>Runs oRun with a dual layout of one contour frame at (20,30), 150 wide, chosen and dual auto-run on.</summary>
        internal static void WithDualLayoutAndAutoRun(System.Action oRun)
        {
            string lsLayout = TestData.NewFile("lay");
            // One layout line: system name, frame name, then x 20, y 30, width 150 and a last
            // value 80.
            File.WriteAllText(lsLayout, "ContAna Res_ContAnaFrame 20 30 150 80");
            var loLayout = ContAnaSystemCond.GetInstance.GeneralSettingDualCond.GeneralSetDualContLayoutCond;
            // The layout is found by file name plus folder, so both point at the file just written
            // in the test data folder.
            loLayout.DefaultLayoutItem.FileName = Path.GetFileName(lsLayout);
            loLayout.DefaultLayoutItem.FolderPath = TestData.DataPath;
            loLayout.IsSelectedLayout = true;
            GeneralSettingCond.GetInstance.DualDisplayItemCond.IsAutoRunContAnalysis = true;
            try
            {
                oRun();
            }
            finally
            {
                // Both shared settings are switched off afterwards, even if oRun throws.
                loLayout.IsSelectedLayout = false;
                GeneralSettingCond.GetInstance.DualDisplayItemCond.IsAutoRunContAnalysis = false;
            }
        }
    }
}
