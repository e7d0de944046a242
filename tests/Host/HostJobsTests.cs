using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.SurfDataTransfer.NormalCalc;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Menu;
using Brasanor.Selrazo.Tims.SystemController;
using ContAna.Tests.Analysis;
using ContAna.Tests.Process;
using ContAnaHost;
using Xunit;

namespace ContAna.Tests.Host
{
    /// <summary>
    /// The host's part in J23 (dual data) and J06 (data handed over by other systems).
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

        [Fact]
        public void ASectionNodeHandsItsSectionBackAsANewContourAnalysis()
        {
            ProcessDoc loDoc = new ProcessDoc();
            SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.Surf, new HostAnalysisSystem());
            loDoc.Run(new CalcNormalSurfData(), 150, 199);
            var loSection = (HostTranslateData)loDoc.Doc.Document.FormDataList.Last();

            IMenuItemCmdDocument loItem = (IMenuItemCmdDocument)loSection.MenuAnalysis().Single(o => ((HostHandOverItem)o.UserData).ResKey.Contains("StraightnessR")).UserData;
            loDoc.Doc.AddUndoCommand(loItem.GetCommand(loDoc.Doc));

            var loNode = (ProcessDataStraightnessR)loDoc.Doc.Document.FormDataList.OfType<ContAnaManager>().Last().ParentData(0);
            Assert.Same(loSection, loNode.ParentFormData);
            Assert.Equal(Enumerable.Range(0, 50).Select(i => loSection.Section[i].Z), Enumerable.Range(0, 50).Select(i => loNode.PointList[i].Z));
            Assert.Equal(loSection.Section[49].X, loNode.PointList[49].X, 6);
        }
    }
}
