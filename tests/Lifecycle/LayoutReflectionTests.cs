/*
 * Tests layout reflection for contour analysis. After the system loads, the layout judge maps the
 * contour layout type to the analysis data type and its product name. An analysis created while a
 * saved default layout is selected takes its frames from that file. The second test writes the
 * layout file, points the shared layout settings at it and sets them back whatever happens.
 */
using System.IO;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Connection.Connect.ProjectConnect.AnalysisExternal;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using ContAna.Tests.Analysis;
using Xunit;

namespace ContAna.Tests.Lifecycle
{
    /// <summary>
    /// Layout reflection: the judge registered at start and a new analysis built from a saved page layout.
    /// </summary>
    public class LayoutReflectionTests
    {
        [Fact]
        public void JudgeNamesTheAnalysisDataTypeOfContourLayouts()
        {
            // Loading the system registers the contour judge, so it must run before Judge is
            // asked.
            TestData.System.LoadSystem();
            LayoutAnalysisDataProperty loProperty = LayoutFileAnalysisJudgeManager.Judge("ContAna");
            Assert.Equal(typeof(ContAnaManager), loProperty.FormDataType);
            Assert.Equal("Res_ContAna", loProperty.ProductName);
            Assert.Equal("ContAna", loProperty.Type);
        }

        [Fact]
        public void ASavedLayoutPlacesItsFramesForTheNewAnalysisInPlaceOfTheFrameDivision()
        {
            var loDoc = AnaDoc.NewDocument();
            GeneralSettingLayoutInfo loLayout = ContAnaSystemCond.GetInstance.GeneralSettingLayoutCond;
            string lsFile = TestData.NewFile("lay");
            // One line per frame; the assertion below reads back each frame's X, Y and width in
            // file order.
            File.WriteAllLines(lsFile, new[] { "ContAna Res_ContAnaFrame 10 20 150 100", "ContAna Res_CalcResult 170 20 80.5 60" });
            loLayout.IsSelectedLayout = true;
            loLayout.DefaultLayoutItem.FolderPath = Path.GetDirectoryName(lsFile);
            loLayout.DefaultLayoutItem.FileName = Path.GetFileName(lsFile);
            try
            {
                AnaDoc.CreateAnalysis(loDoc);
            }
            finally
            {
                loLayout.IsSelectedLayout = false;
                // Clears the file name so later tests do not load this layout.
                loLayout.DefaultLayoutItem.FileName = "";
            }
            // The analysis is made with the layout's frames where the layout puts them (none of the division) and the undo list is dropped.
            ContAnaManager loManager = Assert.Single(loDoc.Document.FormDataList.OfType<ContAnaManager>());
            Assert.Equal(new[] { "FrameContAna 10 20 150", "FrameCalcResult 170 20 80.5" }, loDoc.Document.FrameList.Select(o => o.GetType().Name + " " + o.Location.X + " " + o.Location.Y + " " + o.Width));
            Assert.All(loDoc.Document.FrameList, o => Assert.Same(loManager, o.FormDataList.Single()));
            Assert.False(loDoc.UndoRedoManager.CanUndo);
        }
    }
}
