/*
 * Drives the activated frame the way a user does. Click turns a form-point index into view pixels
 * and raises the frame control's own mouse-down. Activate double-clicks the frame and finds its
 * input panel, and Command reads a panel command by field name. The tests cover a line made from
 * two standard picks, a polar pick shown in the data overview, and how polarity swaps the polar
 * slight-move under the vertical cursor.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.FormDataOverview;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar.CreatePolarAutomatic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarPoint.RMaxPointAR;
using Brasanor.Selrazo.Tims.Drawing;
using C1.Win.C1Command;
using ContAna.Tests.FormProcess;
using Xunit;

namespace ContAna.Tests.Frame
{
    /// <summary>
    /// On the activated frame, a range picked with the mouse (standard cursor) makes a line that Execute runs.
    /// </summary>
    public class FramePickTests
    {
        /// <summary>A left click on the frame's view at the n-th point of the selected form, as the mouse gives it.</summary>
        public static void Click(FrameContAna oFrame, int n)
        {
            // The n-th point of the selected form, converted from data coordinates to view pixels
            // by the active controller's draw manager.
            PointD loAt = oFrame.ActiveController.DrawManager.DPtoGP(oFrame.ContAnaManager.FormDataManager.SelectFormPoint(n));
            // Pixel coordinates are rounded, not truncated, so the click lands on the pixel
            // nearest the point.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, (int)System.Math.Round(loAt.X), (int)System.Math.Round(loAt.Y), 0);
            // OnMouseDown is protected, so it is invoked by reflection on the frame's control; the
            // frame's handlers then run as for a real left click.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oFrame.FrameControl(), new object[] { e });
        }

        /// <summary>The frame activated by a double click, with its operation panels (as the host shows them) and its input panel.</summary>
        public static CtlInputPanel Activate(FrameFixture f)
        {
            f.Doc.ActiveDblClickFrame(f.Frame);
            // Single requires exactly one input panel anywhere in the operation control's tree.
            return All(f.Frame.OperationControl()).OfType<CtlInputPanel>().Single();
        }

        /// <summary>A command of the input panel.</summary>
        public static C1Command Command(CtlInputPanel oPanel, string sName)
        {
            // The command is a non-public instance field of the panel, found by its field name.
            return (C1Command)typeof(CtlInputPanel).GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oPanel);
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            // Depth-first flattening: each child is followed by all of its own descendants.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        [Fact]
        public void StandardPicksOnTheActivatedViewMakeALineThatExecuteRuns()
        {
            FrameFixture f = new FrameFixture();
            CtlInputPanel loPanel = Activate(f);
            f.Frame.ContAnaManager.MakeActiveProcess(f.Frame.DisplayMode, new CalcLine());
            // With no picks yet, the line cannot execute.
            Assert.False(Command(loPanel, "cmdExecute").Enabled);

            Click(f.Frame, 5);
            // Points 5 and 40 both lie in the fixture's flat first half (indices below 50), so the
            // line between them has angle 0.
            Click(f.Frame, 40);
            // The two clicks make a single buffer entry, the range, which is enough to enable
            // execute.
            Assert.Equal(1, f.Frame.ContAnaManager.ActiveProcess.CalcPointBuffer.Count);
            Assert.True(Command(loPanel, "cmdExecute").Enabled);

            ((BaseContAnaProcess)f.Frame.ContAnaManager.ActiveProcess).DisplayCondFrmElementCond.DisplayCondFlag = false;
            // As in the fixture's AddPoint, the display-conditions flag was turned off before
            // executing.
            Command(loPanel, "cmdExecute").PerformClick();
            CalcLine loLine = Assert.IsType<CalcLine>(f.Frame.ContAnaManager.ContAnaProcessResultList.Last());
            // The angle is compared as its formatted text with four decimals.
            Assert.Equal("0.0000", loLine.ResultParameterList.First(p => p.Symbol == "Res_LineAngle").ActualToSystemString);
        }

        /// <summary>An arc (150° down to 30°) made polar data on the activated frame, shown in polar mode.</summary>
        private static FormDoc PolarDoc()
        {
            FormDoc loDoc = PolarTests.ArcDoc();
            loDoc.Doc.ActiveDblClickFrame(loDoc.Frame);
            loDoc.Frame.OperationControl();
            // Polar data is made automatically from points 0 to 40 of the arc before the polar
            // process is activated.
            loDoc.Activate(new CalcCreatePolarAutomatic()).AddCalcPoint(PolarTests.Scope(loDoc, 0, 40));
            loDoc.Execute<CalcCreatePolarAutomatic>();
            // RMaxPointAR is activated in polar coordinate mode, so the frame's controller is the
            // polar one.
            loDoc.Activate(new CalcRMaxPointAR(), E_ContAnaCoordinateMode.PolarCoord);
            return loDoc;
        }

        [Fact]
        public void APolarPickShowsAngleThenRadiusInTheDataOverview()
        {
            FormDoc loDoc = PolarDoc();

            // Clicking point 10 opens the data overview form, found among the open forms; Single
            // requires exactly one.
            Click(loDoc.Frame, 10);
            Control loView = Application.OpenForms.OfType<FrmDataOverview>().Single();
            // The labels show their resource keys joined together: the X line carries the angle
            // label and the Z line the radius label.
            Assert.Equal("Res_ARes_CharColon", loView.Controls.Find("lblXACoordinate", true).Single().Text);
            Assert.Equal("Res_RRes_CharColon", loView.Controls.Find("lblZRCoordinate", true).Single().Text);
            // The picked point's radius value is shown with four decimals.
            Assert.Equal("0.2000", loView.Controls.Find("lblZRCoordinateValue", true).Single().Text);
            // The overview panel must end at or above the top of the coordinate view, so the two
            // do not overlap.
            Assert.True(loView.Controls.Find("pnlDataOverview", true).Single().Bottom <= loView.Controls.Find("ctlCoordinateview", true).Single().Top);
        }

        [Fact]
        public void WithTheVerticalCursorAnAMinusPolaritySwapsThePolarSlightMove()
        {
            FormDoc loDoc = PolarDoc();
            var loController = Assert.IsType<PolarCoordController>(loDoc.Frame.ActiveController);
            var loCond = ContAnaSystemCond.GetInstance.OperationCond;
            // The cursor direction is global, so its old value is kept and restored in finally,
            // whatever the asserts do.
            E_CursorVerticalHorizontal eOld = loCond.CursorVerticalHorizontal;
            loCond.CursorVerticalHorizontal = E_CursorVerticalHorizontal.Vertical;
            try
            {
                int nForm = loDoc.Manager.FormDataManager.SelectFormNumber;
                loController.Polarity = PolarCoordController.E_Polarity.RPlusAPlus;
                // With A plus, the vertical cursor's slight move is back; switching A to minus
                // makes the same call return forward.
                Assert.Equal(DisplayController.E_SlightMove.SlightMoveBack, loController.SlightMove(loCond.CursorVerticalHorizontal, nForm));
                loController.Polarity = PolarCoordController.E_Polarity.RPlusAMinus;
                Assert.Equal(DisplayController.E_SlightMove.SlightMoveFoward, loController.SlightMove(loCond.CursorVerticalHorizontal, nForm));
            }
            finally
            {
                loCond.CursorVerticalHorizontal = eOld;
            }
        }
    }
}
