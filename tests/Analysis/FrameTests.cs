using System;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Menu;
using Xunit;

namespace ContAna.Tests.Analysis
{
    /// <summary>
    /// J24: place a contour-analysis frame; J25: place the data-info, calc-result and collation-result frames.
    /// </summary>
    public class FrameTests
    {
        [Fact]
        public void ContourFramePlacedForTheSelectedAnalysisJudgesItAndUndoRemovesIt()
        {
            var loDoc = AnaDoc.NewDocument();
            var loManager = AnaDoc.CreateAnalysis(loDoc);
            loDoc.SelectFormData = loManager;
            int lnFrames = loDoc.Document.FrameList.Count;

            loDoc.AddUndoCommand(new MenuItemFrameContAna().GetCommand(loDoc));
            var loFrame = (FrameContAna)loDoc.Document.FrameList.Last();
            Assert.Equal(lnFrames + 1, loDoc.Document.FrameList.Count);
            Assert.Same(loManager, loFrame.ContAnaManager);
            loManager.DataCondition = E_DataCondition.Error;
            Assert.Equal(E_DtpResult.NG, loFrame.JudgeValue());

            loDoc.UndoRedoManager.Undo();
            Assert.Equal(lnFrames, loDoc.Document.FrameList.Count);
        }

        [Theory]
        [InlineData(typeof(MenuItemMeasureInfo), typeof(FrameMeasureInfo))]
        [InlineData(typeof(MenuItemCreateFrameCalcResult), typeof(FrameCalcResult))]
        [InlineData(typeof(MenuItemCreateFrameCollationResult), typeof(FrameCollationResult))]
        public void ResultFrameIsPlacedShowingTheSelectedAnalysis(Type oItemType, Type oFrameType)
        {
            var loDoc = AnaDoc.NewDocument();
            var loManager = AnaDoc.CreateAnalysis(loDoc);
            loDoc.SelectFormData = loManager;

            var loItem = (IMenuItemCmdDocument)Activator.CreateInstance(oItemType);
            loDoc.AddUndoCommand(loItem.GetCommand(loDoc));
            var loFrame = loDoc.Document.FrameList.Last();
            Assert.IsType(oFrameType, loFrame);
            Assert.Equal(new IFormData[] { loManager }, loFrame.FormDataList);
        }
    }
}
