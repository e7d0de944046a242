/*
 * Frames are placed in a document by running menu-item commands through AddUndoCommand and then
 * taking the last frame in the document's frame list. Each test first builds a document with
 * AnaDoc or FrameFixture and selects an analysis manager, or fills the fixture's data. It then
 * checks the new frame's type, the form data linked to it, its judgement or what it paints. The
 * drawing checks render onto white bitmaps and count pixels below a brightness threshold with the
 * shared Dark helper. The first test also undoes the placement and checks that the frame list is
 * back to its earlier size.
 */
using System;
using System.Drawing;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCalcResult;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameCollationResult;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuDisplayItem.CreateFrameMeasureInfo;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Menu;
using ContAna.Tests.Frame;
using Xunit;

namespace ContAna.Tests.Analysis
{
    /// <summary>
    /// Place a contour-analysis frame; place the data-info, calc-result and collation-result frames.
    /// </summary>
    public class FrameTests
    {
        [Fact]
        public void ContourFramePlacedForTheSelectedAnalysisJudgesItAndUndoRemovesIt()
        {
            var loDoc = AnaDoc.NewDocument();
            var loManager = AnaDoc.CreateAnalysis(loDoc);
            // Menu commands act on the selected form data, so the manager is selected before any
            // command is built.
            loDoc.SelectFormData = loManager;
            // The frame count is taken first, so the asserts hold however many frames a new
            // document starts with.
            int lnFrames = loDoc.Document.FrameList.Count;

            loDoc.AddUndoCommand(new MenuItemFrameContAna().GetCommand(loDoc));
            // The command appends its frame, so the new frame is the last element of the list.
            var loFrame = (FrameContAna)loDoc.Document.FrameList.Last();
            Assert.Equal(lnFrames + 1, loDoc.Document.FrameList.Count);
            Assert.Same(loManager, loFrame.ContAnaManager);
            // Changing the manager after placement turns the frame's judgement into NG, so the
            // frame reads the state of the linked manager when it judges.
            loManager.DataCondition = E_DataCondition.Error;
            Assert.Equal(E_DtpResult.NG, loFrame.JudgeValue());

            // Undo is available because the command went through AddUndoCommand rather than being
            // executed directly.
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

            // Each menu item is built by reflection from its InlineData type, so it needs a public
            // parameterless constructor and must implement IMenuItemCmdDocument.
            var loItem = (IMenuItemCmdDocument)Activator.CreateInstance(oItemType);
            loDoc.AddUndoCommand(loItem.GetCommand(loDoc));
            var loFrame = loDoc.Document.FrameList.Last();
            Assert.IsType(oFrameType, loFrame);
            // The frame must link to exactly one form data, the selected manager.
            Assert.Equal(new IFormData[] { loManager }, loFrame.FormDataList);
        }

        [Fact]
        public void ResultFramesPlacedFromTheMenuShowTheirItemsAndValues()
        {
            FrameFixture f = new FrameFixture();
            f.AddPoint(3000.0, 2000.0);
            f.Doc.AddUndoCommand(new MenuItemMeasureInfo().GetCommand(f.Doc));
            f.Doc.AddUndoCommand(new MenuItemCreateFrameCalcResult().GetCommand(f.Doc));
            // Single fails if the two commands placed no frame, or more than one frame, of either
            // type.
            var loInfo = f.Doc.Document.FrameList.OfType<FrameMeasureInfo>().Single();
            var loCalc = f.Doc.Document.FrameList.OfType<FrameCalcResult>().Single();

            // The data-info view paints the frame's table; the calc-result frame draws its rows' texts on the page.
            var loView = loInfo.FrameControl();
            loView.Visible = true;
            using (Bitmap loImage = new Bitmap(loView.Width, loView.Height))
            {
                loView.DrawToBitmap(loImage, new Rectangle(0, 0, loView.Width, loView.Height));
                // A 2-pixel margin on each side is left out, so lines at the control's edge are
                // not counted; more than 100 dark pixels means table text was painted.
                Assert.True(Dark(loImage, new Rectangle(2, 2, loView.Width - 4, loView.Height - 4)) > 100);
            }
            Rectangle loRect = loCalc.InnerRectanglePixel;
            // The inner rectangle is in page pixels, so the bitmap runs from the origin to one
            // pixel past its right and bottom edges to hold it whole.
            using (Bitmap loPage = new Bitmap(loRect.Right + 1, loRect.Bottom + 1))
            using (Graphics loGraphics = Graphics.FromImage(loPage))
            {
                // The white background leaves only drawn content below Dark's 0.3 brightness
                // threshold.
                loGraphics.Clear(Color.White);
                loCalc.Draw(loGraphics);
                // Inflate with -2 shrinks each side by 2 pixels, so a 200 by 100 rectangle becomes
                // 196 by 96 and frame borders are left out.
                loRect.Inflate(-2, -2);
                Assert.True(Dark(loPage, loRect) > 100);
            }
        }

        [Fact]
        public void DataInfoFrameDrawsItsTableAtItsSizeOnThePage()
        {
            FrameFixture f = new FrameFixture();
            f.Doc.AddUndoCommand(new MenuItemMeasureInfo().GetCommand(f.Doc));
            var loInfo = f.Doc.Document.FrameList.OfType<FrameMeasureInfo>().Single();
            Rectangle loRect = loInfo.InnerRectanglePixel;
            using (Bitmap loPage = new Bitmap(loRect.Right + 1, loRect.Bottom + 1))
            using (Graphics loGraphics = Graphics.FromImage(loPage))
            {
                loGraphics.Clear(Color.White);
                loInfo.Draw(loGraphics);
                // The item column's text lines are no higher than a row (drawn 3.8 times too large, a line was 50 pixels high).
                int lnRun = 0, lnMax = 0;
                // Each pixel row of the left half is scanned. lnRun counts the consecutive rows
                // that hold any dark pixel and drops to 0 on a blank row, so lnMax ends as the
                // height of the tallest text line.
                for (int y = loRect.Top; y < loRect.Bottom; y++)
                {
                    lnRun = Dark(loPage, new Rectangle(loRect.Left, y, loRect.Width / 2, 1)) > 0 ? lnRun + 1 : 0;
                    lnMax = Math.Max(lnMax, lnRun);
                }
                // The lower bound 1 requires some text in the item column; the upper bound is the
                // data-info font's line height at 96 dpi.
                Assert.InRange(lnMax, 1, (int)(loInfo.CondDrawMeasureInfo.FontStyleDataInfo.TextFont.GetHeight(96f)));
            }
        }

        /// <summary>Dark (text) pixels of an image inside a rectangle.</summary>
        private static int Dark(Bitmap oImage, Rectangle oRect)
        {
            int lnDark = 0;
            // Right and Bottom are exclusive, and the rectangle must lie inside the image, since
            // GetPixel throws outside it.
            for (int x = oRect.Left; x < oRect.Right; x++)
                for (int y = oRect.Top; y < oRect.Bottom; y++)
                    if (oImage.GetPixel(x, y).GetBrightness() < 0.3f) lnDark++;
            return lnDark;
        }
    }
}
