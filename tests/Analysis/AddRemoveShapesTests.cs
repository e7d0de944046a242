using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Xunit;

namespace ContAna.Tests.Analysis
{
    /// <summary>
    /// J20: add and remove a measured form of an analysis, as the add/remove dialog applies the user's list on OK
    /// (the dialog's grids cannot be driven under Mono without disposing the shared overview window).
    /// </summary>
    public class AddRemoveShapesTests
    {
        [Fact]
        public void AFormAddedToASlotIsLinkedAndRemovingItUnlinksIt()
        {
            var loDoc = AnaDoc.NewDocument(AnaDoc.Measured());
            var loFirst = loDoc.SelectFormData;
            var loManager = AnaDoc.CreateAnalysis(loDoc);
            var loSecond = AnaDoc.Measured(30);
            loDoc.AddFormData(loSecond);
            FrameContAna loFrame = loDoc.Document.FrameList.OfType<FrameContAna>().Single();

            loManager.FormDataManager.AddFormParentDataLink(2, loSecond);
            Assert.Equal(new[] { loFirst, loSecond }, loManager.ParentDataList);

            loManager.RectFormDelete(loFrame, 2);
            loManager.FormDataManager.RemoveFormData(2);
            Assert.Equal(new[] { loFirst }, loManager.ParentDataList);
        }
    }
}
