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
    /// J05: layout reflection: the judge registered at start and a new analysis built from a saved page layout.
    /// </summary>
    public class LayoutReflectionTests
    {
        [Fact]
        public void JudgeNamesTheAnalysisDataTypeOfContourLayouts()
        {
            TestData.System.LoadSystem();
            LayoutAnalysisDataProperty loProperty = LayoutFileAnalysisJudgeManager.Judge("ContAna");
            Assert.Equal(typeof(ContAnaManager), loProperty.FormDataType);
            Assert.Equal("Res_ContAna", loProperty.ProductName);
            Assert.Equal("ContAna", loProperty.Type);
        }

        [Fact]
        public void AMatchingSavedLayoutReplacesTheFrameDivision()
        {
            var loDoc = AnaDoc.NewDocument();
            GeneralSettingLayoutInfo loLayout = ContAnaSystemCond.GetInstance.GeneralSettingLayoutCond;
            string lsFile = TestData.NewFile("lay");
            File.WriteAllText(lsFile, "layout");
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
                loLayout.DefaultLayoutItem.FileName = "";
            }
            // The analysis is made, no frame of the division is placed and the undo list is dropped.
            Assert.Single(loDoc.Document.FormDataList.OfType<ContAnaManager>());
            Assert.Empty(loDoc.Document.FrameList.OfType<FrameContAna>());
            Assert.False(loDoc.UndoRedoManager.CanUndo);
        }
    }
}
