/*
 * Drives a fresh contour frame through menu items and commands. They cover form visibility, label
 * names, label layout, drawn label text, cursor origin and direction, and the angle base point.
 * Results are read back from the frame's manager, its active controller or the global system
 * conditions. The test that changes the global cursor direction toggles it twice so it ends as it
 * started.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputArbitraryPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.ElementLabelName;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemAnaCondPanel.FormDisplayChange;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel;
using Brasanor.Selrazo.Tims.Document.Command;
using Xunit;

namespace ContAna.Tests.Frame
{
    /// <summary>
    /// Per-form visibility, label names, label arrangement and viewing aids of a contour frame.
    /// </summary>
    public class FrameDisplaySettingTests
    {
        /// <summary>
        /// Snapshot of each form's rectangular display flag, in the order of the form info list.
        /// </summary>
        private static List<bool> RectFlags(FrameFixture f)
        {
            return f.Frame.ContAnaManager.FormDataManager.FormDataInfoList.Select(o => o.RectDisplayFlag).ToList();
        }

        [Fact]
        public void MeasuredDataVisibilityTogglesAndUndoes()
        {
            FrameFixture f = new FrameFixture();
            List<bool> loOld = RectFlags(f);
            IUndoCommand loCommand = new MenuItemFormDisplayChangeMeasData1().GetCommand(f.Frame);
            List<bool> loNew = RectFlags(f);
            // Zip pairs old and new flags by position; exactly one may differ, so the menu item
            // switches one form and leaves the rest.
            Assert.Equal(1, loOld.Zip(loNew, (a, b) => a != b).Count(o => o));
            loCommand.Undo();
            Assert.Equal(loOld, RectFlags(f));
        }

        [Fact]
        public void NewLabelNameIsUsedForTheNextResult()
        {
            FrameFixture f = new FrameFixture();
            // The clone is edited and passed to the command, so the new name reaches the frame's
            // live conditions only through Execute.
            ElementLabelNameCond loCond = f.Frame.ContAnaManager.ElementLabelNameCond.Clone();
            loCond.LabelNameCondLlist[ElementLabelNameCond.E_Type.Point].LabelName = "Pt-";
            new CommandElementLabelNameCond(f.Frame, loCond).Execute();
            // The next point made after the command carries the new prefix in its name.
            Assert.Contains("[Pt-", f.AddPoint(1000.0, 1000.0).NameInfo);
        }

        [Fact]
        public void LayoutModeTogglesWithNothingSelected()
        {
            FrameFixture f = new FrameFixture();
            // The point gives the frame an element, yet layout mode must start with an empty
            // target list.
            f.AddPoint(1000.0, 1000.0);
            new MenuItemDisplayLayout().Execute(f.Frame);
            Assert.True(f.Frame.ActiveController.DisplayLayout);
            Assert.Empty(f.Frame.ActiveController.LayoutTargetList);
            new MenuItemDisplayLayout().Execute(f.Frame);
            Assert.False(f.Frame.ActiveController.DisplayLayout);
        }

        [Fact]
        public void ElementLabelTextIsDrawnBesideItsElement()
        {
            FrameFixture f = new FrameFixture();
            BaseContAnaProcess loPoint = f.AddPoint(5.0, 2.0);
            // The 1×1 bitmap only supplies the Graphics that Image draws against; the drawn image
            // is copied into its own bitmap for reading pixels.
            using (Bitmap loCanvas = new Bitmap(1, 1))
            using (Graphics loGraphics = Graphics.FromImage(loCanvas))
            using (Bitmap loImage = new Bitmap(f.Frame.ActiveController.Image(loGraphics)))
            {
                // The text stands on its base point: label-coloured pixels above the leader, clear of the point's mark.
                var loBase = f.Frame.ActiveController.DrawManager.DPtoGP(loPoint.Coord2LabelLocationPoint);
                // Scans a window 61 wide (x −30…30) and 9 high (y −12…−4, above the base point
                // because screen y grows downwards). It skips the 7 columns at |x| ≤ 3.
                int lnText = 0;
                for (int x = -30; x <= 30; x++)
                {
                    for (int y = -12; y <= -4; y++)
                    {
                        Color loPixel = loImage.GetPixel((int)loBase.X + x, (int)loBase.Y + y);
                        // A pixel counts when strongly blue and weak in red. With 54 columns × 9
                        // rows at most 486 pixels can count, so only the lower bound of 10 can
                        // fail.
                        if (Math.Abs(x) > 3 && loPixel.B > 150 && loPixel.R < 100) lnText++;
                    }
                }
                Assert.InRange(lnText, 10, 1000);
            }
        }

        [Fact]
        public void CursorOriginIsSetAndClearedAndCursorDirectionToggles()
        {
            FrameFixture f = new FrameFixture();
            new MenuItemCursorOriginPoint().Execute(f.Frame);
            f.Frame.ContAnaManager.CursorOriginPointManager.RegistCursorOriginPoint(new Point2d(1000.0, 500.0), f.Frame);
            Assert.True(f.Frame.ContAnaManager.CursorOriginPointManager.CursorOriginPointData.Active);
            Assert.Equal(1000.0, f.Frame.ContAnaManager.CursorOriginPointManager.CursorOriginPoint.X);
            new MenuItemCursorOriginPointClear().Execute(f.Frame);
            Assert.False(f.Frame.ContAnaManager.CursorOriginPointManager.CursorOriginPointData.Active);

            // The cursor direction lives in the global system conditions; two toggles bring it
            // back to its old value for later tests.
            E_CursorVerticalHorizontal leOld = ContAnaSystemCond.GetInstance.OperationCond.CursorVerticalHorizontal;
            new MenuItemVerticalHorizontal().Execute(f.Frame);
            Assert.NotEqual(leOld, ContAnaSystemCond.GetInstance.OperationCond.CursorVerticalHorizontal);
            new MenuItemVerticalHorizontal().Execute(f.Frame);
            Assert.Equal(leOld, ContAnaSystemCond.GetInstance.OperationCond.CursorVerticalHorizontal);
        }

        [Fact]
        public void CursorOriginPickedOnTheShownViewKeepsTheElementBeingEntered()
        {
            FrameFixture f = new FrameFixture();
            // The frame's control is shown in a real window so the pick reaches a view on screen.
            Form loHost = new Form();
            loHost.Controls.Add(f.Frame.FrameControl());
            loHost.Show();
            try
            {
                f.Frame.ContAnaManager.MakeActiveProcess(f.Frame.DisplayMode, new CalcCircle());
                new MenuItemCursorOriginPoint().Execute(f.Frame);
                // The pick goes through the arbitrary-point input on the active controller while
                // the circle process is being entered.
                new InputArbitraryPoint(f.Frame).MouseDown(f.Frame.ActiveController, new Point2d(1000.0, 500.0), null);
                Assert.True(f.Frame.ContAnaManager.CursorOriginPointManager.CursorOriginPointData.Active);
                // Setting the origin must leave the circle process active.
                Assert.IsType<CalcCircle>(f.Frame.ContAnaManager.ActiveProcess);
            }
            finally
            {
                // The view outlives this window (the frame keeps it).
                loHost.Controls.Clear();
                // Disposing a Form also disposes the controls it still contains, which is why the
                // frame's control is removed first.
                loHost.Dispose();
            }
        }

        [Fact]
        public void AngleBasePointFollowsItsElementAndGoesWithIt()
        {
            FrameFixture f = new FrameFixture();
            BaseContAnaProcess loPoint = f.AddPoint(3000.0, 2000.0);
            new MenuItemAngleBasePoint().Execute(f.Frame);
            // The base point is taken from the point element itself, so it reads that element's X
            // 3000 and Z 2000.
            f.Frame.ContAnaManager.AngleBasePointManager.RegistAngleBasePoint((CalcElement)loPoint, f.Frame);
            Assert.Equal(3000.0, f.Frame.ContAnaManager.AngleBasePointManager.AngleBasePoint.X, 6);
            Assert.Equal(2000.0, f.Frame.ContAnaManager.AngleBasePointManager.AngleBasePoint.Z, 6);
            // Deleting the element through the manager must also drop the base point's link to it.
            f.Frame.ContAnaManager.SelectProcessDelete(f.Frame, loPoint);
            Assert.Null(f.Frame.ContAnaManager.AngleBasePointManager.AngleBasePointData.AngleBasePointFromElement);
        }
    }
}
