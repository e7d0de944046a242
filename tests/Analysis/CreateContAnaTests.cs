/*
 * Checks the Analysis menu's create-contour-analysis item. It adds a ContAnaManager and its
 * FrameContAna on the selected measured data, and Undo takes both away. With the shared
 * IsCreateAnalysisData setting off, the command adds nothing at all.
 */
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using Xunit;

namespace ContAna.Tests.Analysis
{
    /// <summary>
    /// Create a contour analysis from the Analysis menu on a document holding measured data.
    /// </summary>
    public class CreateContAnaTests
    {
        [Fact]
        public void CreateLinksAManagerToTheSelectedDataAndUndoRemovesIt()
        {
            var loDoc = AnaDoc.NewDocument();
            // The selection left by NewDocument is the data the new manager must take as its
            // parent.
            IFormData loMeas = loDoc.SelectFormData;

            // The item is found among the frame menu items the system makes, and exactly one must
            // be of this type.
            IUndoCommand loCommand = TestData.System.MakeFrameMenuItem().OfType<MenuItemCreateFileContAna>().Single().GetCommand(loDoc);
            loDoc.AddUndoCommand(loCommand);

            var loManager = loDoc.Document.FormDataList.OfType<ContAnaManager>().Single();
            Assert.Same(loMeas, loManager.ParentData(0));
            Assert.Single(loDoc.Document.FrameList.OfType<FrameContAna>(), f => f.ContAnaManager == loManager);

            loDoc.UndoRedoManager.Undo();
            // After Undo the list holds only the measured data again.
            Assert.Equal(new[] { loMeas }, loDoc.Document.FormDataList);
            Assert.Empty(loDoc.Document.FrameList);
        }

        [Fact]
        public void WithCreateAnalysisDataOffNothingIsMade()
        {
            var loDoc = AnaDoc.NewDocument();
            var loCond = ContAnaSystemCond.GetInstance.GeneralSettingCond;
            // This setting is shared, so the finally block puts it back even if the command
            // throws.
            loCond.IsCreateAnalysisData = false;
            try
            {
                AnaDoc.CreateAnalysis(loDoc);
            }
            finally
            {
                loCond.IsCreateAnalysisData = true;
            }
            Assert.Single(loDoc.Document.FormDataList);
            Assert.Empty(loDoc.Document.FrameList);
        }
    }
}
