/*
 * Exercises the view side of a contour frame through its commands and dialogs. This covers layer
 * redraws compared pixel by pixel, display-mode switches, zoom, auto zoom and all-area display,
 * and the view bounds of a flat profile. It also covers toolbar layout, grid and polarity, the
 * grid and parameter-style dialogs, and background colours. Most tests execute a command, check
 * the frame or its active controller, then Undo and check the old state returns.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ParameterStyle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.RectGrid;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord.Polarity;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.RectCoord;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.AllAreaDisplay;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.SmartToolBar.ParameterStyle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.ZoomControl;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.Common.CondDraw;
using Brasanor.Selrazo.Tims.Drawing;
using Xunit;

namespace ContAna.Tests.Frame
{
    /// <summary>
    /// Display mode, zoom and view area, grid and polarity, colours and parameter style of a contour frame.
    /// </summary>
    public class FrameViewTests
    {
        [Fact]
        public void RedrawingOnlyTheSelectionKeepsTheProfileAndScales()
        {
            FrameFixture f = new FrameFixture();
            DisplayController loCtl = f.Frame.ActiveController;
            // The 1×1 bitmap only supplies a Graphics for Image; each result is copied to its own
            // bitmap before the next redraw.
            using (Bitmap loDevice = new Bitmap(1, 1))
            using (Graphics loGraphics = Graphics.FromImage(loDevice))
            {
                loCtl.UpdateLayerFlag(E_LayerDrawFlag.AllLayer);
                Bitmap loAll = new Bitmap(loCtl.Image(loGraphics));
                // The second image is drawn with only the selection layer flagged for update.
                loCtl.UpdateLayerFlag(E_LayerDrawFlag.SelectionLayer);
                Bitmap loSelection = new Bitmap(loCtl.Image(loGraphics));
                int lnChanged = 0;
                for (int x = 0; x < loAll.Width; x++)
                {
                    for (int y = 0; y < loAll.Height; y++)
                    {
                        // Every pixel of both images is compared, and a single differing pixel
                        // fails the test, so the selection-only redraw must match the full one.
                        lnChanged += loAll.GetPixel(x, y) == loSelection.GetPixel(x, y) ? 0 : 1;
                    }
                }
                Assert.Equal(0, lnChanged);
            }
        }

        [Fact]
        public void DisplayModeSwitchesControllerAndProcessPagesAndUndoes()
        {
            FrameFixture f = new FrameFixture();
            f.Frame.OperationControl();
            Assert.IsType<RectCoordController>(f.Frame.ActiveController);
            // The rectangular controller's page list, kept to compare its type with the polar one.
            object loRectPages = f.Frame.ActiveController.ProcessPageList();

            CommandChangeDisplayMode loCommand = new CommandChangeDisplayMode(f.Frame, E_ContAnaCoordinateMode.PolarCoord);
            loCommand.Execute();
            Assert.Equal(E_ContAnaCoordinateMode.PolarCoord, f.Frame.DisplayMode);
            Assert.IsType<PolarCoordController>(f.Frame.ActiveController);
            // After the switch the page list has a different type.
            Assert.NotEqual(loRectPages.GetType(), f.Frame.ActiveController.ProcessPageList().GetType());

            loCommand.Undo();
            Assert.Equal(E_ContAnaCoordinateMode.RectCoord, f.Frame.DisplayMode);
            Assert.IsType<RectCoordController>(f.Frame.ActiveController);
        }

        [Fact]
        public void ZoomValueAutoZoomAndAllAreaChangeTheViewAndUndo()
        {
            FrameFixture f = new FrameFixture();
            DisplayController loCtl = f.Frame.ActiveController;
            ZoomSettings loZoom = loCtl.ZoomSettings.Clone();
            double ldOld = loCtl.DrawManager.XDataZoom;
            // Both zooms are set to four times the current X zoom, so a zoom of 2.0 becomes 8.0.
            loZoom.HZoom = ldOld * 4; loZoom.VZoom = ldOld * 4;
            CommandSetZoomValue loSet = new CommandSetZoomValue(f.Frame, loZoom);
            loSet.Execute();
            Assert.Equal(ldOld * 4, loCtl.DrawManager.XDataZoom, 6);
            loSet.Undo();
            Assert.Equal(ldOld, loCtl.DrawManager.XDataZoom, 6);

            // Zoom is set to four times again, so auto zoom has a change to make and to undo.
            loSet.Execute();
            CommandAutoZoom loAuto = new CommandAutoZoom(f.Frame);
            loAuto.Execute();
            // Auto zoom returns exactly to the fixture's starting zoom, so the starting view is
            // already the auto-zoomed one. Its Undo goes back to four times.
            Assert.Equal(ldOld, loCtl.DrawManager.XDataZoom, 6);
            loAuto.Undo();
            Assert.Equal(ldOld * 4, loCtl.DrawManager.XDataZoom, 6);

            // All-area display is flipped from whatever it was and restored by Undo.
            bool ltAll = loCtl.AllAreaDisplay;
            CommandChangeAllAreaDisplay loAll = new CommandChangeAllAreaDisplay(f.Frame, !ltAll);
            loAll.Execute();
            Assert.Equal(!ltAll, loCtl.AllAreaDisplay);
            loAll.Undo();
            Assert.Equal(ltAll, loCtl.AllAreaDisplay);
        }

        /// <summary>A flat profile (no height) has bounds: the new frame's view shows it, not a tiny area off it.</summary>
        [Fact]
        public void FlatProfileIsInTheViewOfItsNewFrame()
        {
            // With slope 0 all 101 points have Z 0 and X from 0 to 10, so the bounds have no
            // height.
            FrameFixture f = new FrameFixture(0.0);
            RectangleD loView = f.Frame.ActiveController.DrawManager.CurrentViewArea;
            // The view must take in X 0 to 10 and Z 0; the message prints the view area if it does
            // not.
            Assert.True(loView.Left <= 0.0 && loView.Right >= 10.0 && loView.Top <= 0.0 && loView.Bottom >= 0.0, loView.ToString());
        }

        /// <summary>The frame's toolbar shows every button of its bars (none left in a strip's hidden overflow, as Hand and
        /// Drawing centre were) and hosts the zoom and colour inputs at their own size (20 px and more).</summary>
        [Fact]
        public void ToolbarShowsEveryButtonAndHostsInputsAtTheirSize()
        {
            FrameFixture f = new FrameFixture();
            // Every ToolStrip anywhere under the smart toolbar, and of those only the items that
            // are Available.
            List<ToolStripItem> loItems = All(f.Frame.SmartToolBar()).OfType<ToolStrip>()
                .SelectMany(o => o.Items.Cast<ToolStripItem>()).Where(o => o.Available).ToList();
            Assert.Contains(loItems, o => o is ToolStripControlHost);
            // Placement Main means the item sits on the strip itself and not in its overflow.
            Assert.All(loItems, o => Assert.Equal(ToolStripItemPlacement.Main, o.Placement));
            // Each hosted control must be at least 20 px each way; the message names the control
            // and its size.
            Assert.All(loItems.OfType<ToolStripControlHost>(), o => Assert.True(o.Width >= 20 && o.Height >= 20, o.Control.Name + " " + o.Size));
        }

        [Fact]
        public void GridSwitchAndPolarityCommandsChangeTheConditionsAndUndo()
        {
            FrameFixture f = new FrameFixture();
            RectGridCond loLive = f.Frame.FrameDisplayManager.RectCoordController.RectGridCond;
            RectGridCond loNew = loLive.Clone();
            bool ltGrid = loLive.RectTypeGridCond.GridDisplayFlag;
            loNew.RectTypeGridCond.GridDisplayFlag = !ltGrid;
            // The command gets the live conditions, an unchanged clone and the edited clone.
            // Execute writes into the live object itself, so the same reference shows the new
            // flag, and Undo brings the old one back.
            CommandChangeRectGridCond loGrid = new CommandChangeRectGridCond(f.Frame, loLive, loLive.Clone(), loNew);
            loGrid.Execute();
            Assert.Equal(!ltGrid, loLive.RectTypeGridCond.GridDisplayFlag);
            loGrid.Undo();
            Assert.Equal(ltGrid, loLive.RectTypeGridCond.GridDisplayFlag);

            // Polarity belongs to the polar controller, so the frame is switched to polar mode
            // first.
            new CommandChangeDisplayMode(f.Frame, E_ContAnaCoordinateMode.PolarCoord).Execute();
            PolarCoordController loPolar = f.Frame.FrameDisplayManager.PolarCoordController;
            PolarCoordController.E_Polarity leOld = loPolar.Polarity;
            CommandChangePolarity loPol = new CommandChangePolarity(loPolar, PolarCoordController.E_Polarity.RMinusAMinus);
            loPol.Execute();
            Assert.Equal(PolarCoordController.E_Polarity.RMinusAMinus, loPolar.Polarity);
            // RMinusAMinus must invert the draw manager's X axis but not its Y axis.
            Assert.True(loPolar.DrawManager.DataXAxisSetting.IsIverted);
            Assert.False(loPolar.DrawManager.DataYAxisSettings.IsIverted);
            loPol.Undo();
            Assert.Equal(leOld, loPolar.Polarity);
        }

        [Fact]
        public void GridDialogShowsItsCheckErrorAndStaysOpen()
        {
            var loCond = new RectGridCond();
            // An angle pitch of 0 is the value whose check must fail with E0106200 on OK.
            loCond.PolarTypeGridCond.AnglePitch = 0.0;
            using (var loForm = new FrmRectGridCond())
            {
                loForm.InitData(loCond);
                Assert.Equal("E0106200", Maintenance.StylusParameterTests.OkMessage(loForm));
                // After the error the dialog is still visible.
                Assert.True(loForm.Visible);
            }
        }

        /// <summary>After the grid dialog turns the grid off, the grid button reads off, so its next click turns it on again.</summary>
        [Fact]
        public void GridButtonFollowsTheGridDialog()
        {
            FrameFixture f = new FrameFixture();
            // The toolbar hands its commands to this event, and the handler executes them as the
            // host would.
            f.Frame.FrameContAnaToolBar.FireCommandEvent += (o, e) => e.Command.Execute();
            var loBar = new RectCoordToolBar();
            loBar.InitSettings(f.Frame);
            RectGridCond loLive = f.Frame.FrameDisplayManager.RectCoordController.RectGridCond;
            Assert.True(loLive.RectTypeGridCond.GridDisplayFlag);
            // Find searches the whole dialog, so the box is picked by its parent's type name to
            // get the rectangular grid's one. The ticks run on the UI thread while PerformClick
            // below waits in the modal dialog.
            using (Timer loUser = new Timer { Interval = 300 })
            {
                // The user clears the rectangular grid's display box and confirms.
                loUser.Tick += (o, e) => Application.OpenForms.OfType<FrmRectGridCond>().ToList().ForEach(x =>
                {
                    ((CheckBox)x.Controls.Find("chkGridDisplay", true).Single(c => c.Parent.GetType().Name == "CtlRectTypeGridCond")).Checked = false;
                    x.DialogResult = DialogResult.OK;
                });
                loUser.Start();
                Command(loBar, "cmdRectCoordGridCond").PerformClick();
            }
            Assert.False(loLive.RectTypeGridCond.GridDisplayFlag);
            // The grid button toggles from the state the dialog left, so off becomes on.
            Command(loBar, "cmdGridDisplayOnOff").PerformClick();
            Assert.True(loLive.RectTypeGridCond.GridDisplayFlag);
        }

        private static C1.Win.C1Command.C1Command Command(object oBar, string sName)
        {
            // Reads the command from a non-public instance field, looked up by name on the bar's
            // runtime type.
            return (C1.Win.C1Command.C1Command)oBar.GetType().GetField(sName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(oBar);
        }

        [Fact]
        public void BackColoursAndParameterStyleApplyAndUndo()
        {
            FrameFixture f = new FrameFixture();
            Color loOld = f.Frame.DataBackColor;
            CommandChangeDataBackColor loBack = new CommandChangeDataBackColor(f.Frame, Color.Navy);
            loBack.Execute();
            // Compared by ARGB because Color equality also compares the colour's name state, not
            // only its value.
            Assert.Equal(Color.Navy.ToArgb(), f.Frame.DataBackColor.ToArgb());
            loBack.Undo();
            Assert.Equal(loOld.ToArgb(), f.Frame.DataBackColor.ToArgb());

            CommandChangeInfoBackColor loInfo = new CommandChangeInfoBackColor(f.Frame, Color.Olive);
            loInfo.Execute();
            // The info background colour is checked only after Execute.
            Assert.Equal(Color.Olive.ToArgb(), f.Frame.InfoBackColor.ToArgb());

            bool ltDisp = f.Frame.CondDrawContAna.CondReferenceInfoStyle.ParamStyleAnalysisData.IsStyleDisp;
            CondReferenceInfoStyle loStyle = new CondReferenceInfoStyle();
            // A fresh style whose display flag is the opposite of the frame's current one, so
            // Execute has a visible effect.
            loStyle.ParamStyleAnalysisData.IsStyleDisp = !ltDisp;
            CommandChangeParameterStyle loParam = new CommandChangeParameterStyle(f.Frame, loStyle);
            loParam.Execute();
            Assert.Equal(!ltDisp, f.Frame.CondDrawContAna.CondReferenceInfoStyle.ParamStyleAnalysisData.IsStyleDisp);
            loParam.Undo();
            Assert.Equal(ltDisp, f.Frame.CondDrawContAna.CondReferenceInfoStyle.ParamStyleAnalysisData.IsStyleDisp);
        }

        /// <summary>The parameter style dialog keeps its OK in view below its table, and OK confirms it.</summary>
        [Fact]
        public void ParameterStyleDialogShowsItsOkBelowTheTable()
        {
            CondReferenceInfoStyle loStyle = new CondReferenceInfoStyle();
            using (FrmParamStyle loForm = new FrmParamStyle())
            {
                loForm.AddStyleData(loStyle.ParamStyleReferenceData);
                loForm.AddStyleData(loStyle.ParamStyleAnalysisData);
                loForm.Show();
                Button loOk = All(loForm).OfType<Button>().Single(o => o.Text == "Res_OK");
                // The OK button's client area is mapped to the screen and back into the form's
                // client coordinates.
                Rectangle loOkArea = loForm.RectangleToClient(loOk.RectangleToScreen(loOk.ClientRectangle));
                // OK must lie wholly inside the form's client area and clear of the single
                // TableLayoutPanel directly on the form.
                Assert.True(loForm.ClientRectangle.Contains(loOkArea));
                Assert.False(loForm.Controls.OfType<TableLayoutPanel>().Single().Bounds.IntersectsWith(loOkArea));
                // Clicking OK must set the form's DialogResult to OK.
                loOk.PerformClick();
                Assert.Equal(DialogResult.OK, loForm.DialogResult);
            }
        }

        private static IEnumerable<Control> All(Control c)
        {
            // The same depth-first flattening as in the pick tests: each child is followed by its
            // own descendants.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }
    }
}
