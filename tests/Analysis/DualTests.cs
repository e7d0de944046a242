using System.Collections.Generic;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using Brasanor.Selrazo.Tims.Document.Menu;
using Xunit;

namespace ContAna.Tests.Analysis
{
    /// <summary>
    /// J23: surface + contour analysis on dual-measured data: the contour side is made on the contour child.
    /// </summary>
    public class DualTests
    {
        [Fact]
        public void DualRunMakesTheContourAnalysisOnTheContourChild()
        {
            var loChild = new MeasureDataContAnaChild();
            loChild.MeasureData.Point2d = AnaDoc.Measured().MeasureData.Point2d;
            loChild.UpdateCalc(true);
            var loParent = new DualParentFormData { ChildContFormData = loChild };
            var loDoc = AnaDoc.NewDocument(loChild);
            loDoc.AddFormData(loParent);

            var loDual = GeneralSettingCond.GetInstance.DualCreateAnaDataCond;
            bool ltOld = loDual.IsCreateContData;
            loDual.IsCreateContData = true;
            try
            {
                var loItem = new MenuItemSurfAnaContAna();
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
    }
}
