using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SystemController;
using ContAna.Tests.Analysis;
using ContAnaHost;
using Xunit;

namespace ContAna.Tests.Host
{
    /// <summary>
    /// The host's part in J23 (dual data).
    /// </summary>
    public class HostJobsTests
    {
        [Fact]
        public void DualParentsSurfaceContourItemAndDualItemsMakeTheAnalysisOfTheContourChild()
        {
            var loDoc = DualTests.DualDocument(out MeasureDataContAnaChild loChild, out DualParentFormData loParent);
            SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.Surf, new HostAnalysisSystem());

            loDoc.AddUndoCommand(HostAnalysisSystem.DualParentItems(loParent).Single().GetCommand(loDoc));
            loDoc.SelectFormData = loParent;
            loDoc.AddUndoCommand(HostAnalysisSystem.DualItems(TestData.System.MakeFrameMenuItemDual()).Single().GetCommand(loDoc));

            Assert.Equal(2, loDoc.Document.FormDataList.OfType<ContAnaManager>().Count(o => o.ParentData(0) == loChild));
        }
    }
}
