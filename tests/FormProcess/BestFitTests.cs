/*
 * Runs best fits on a FormDoc. Each test builds a measured form, adds a nominal with ±1 µm limits,
 * activates CalcBestFit, sets its transfer conditions, adds form 1 and then form 0 as calculation
 * points, and executes as after the dialog's OK. The fit is read from entry 1 of the coordinate
 * info list, as an origin shift or as the angle of its X axis. One test makes the same picks
 * through the operation panel and the right-click form menu instead.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.BestFit;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using C1.Win.C1Command;
using ContAna.Tests.Frame;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>Best fit of the measured form to the design data.</summary>
    public class BestFitTests
    {
        [Fact]
        public void BestFitRecoversTheShiftOfTheMeasuredForm()
        {
            // The nominal z = x²/400 moved by 20 in X and 3 in Z. The fitted origin is expected
            // near (20, 3), with an unturned X axis.
            var loDoc = new FormDoc(x => (x - 20.0) * (x - 20.0) / 400.0 + 3.0, 21);
            loDoc.AddNominal(x => x * x / 400.0, 0.001);
            var loProcess = loDoc.Activate(new CalcBestFit());
            loProcess.BestFitCond.ParallelTransferCond.ZDirExecuteFlag = true;
            loProcess.AddCalcPoint(new InputFormAllSelectResult(loDoc.Frame) { FormNumber = 1 });
            loProcess.AddCalcPoint(new InputFormAllSelectResult(loDoc.Frame) { FormNumber = 0 });
            loProcess = loDoc.Execute<CalcBestFit>();
            var lo = loProcess.ResultFormCoordinateInfo.CoordinateInfoList[1];
            Assert.InRange(lo.OriginPoint.X, 19.0, 22.0);
            Assert.InRange(lo.OriginPoint.Z, 2.5, 3.5);
            Assert.Equal(1.0, lo.XAxisCosine.X, 9);
        }

        [Fact]
        public void BestFitRecoversTheTurnOfTheMeasuredForm()
        {
            // z = x² / 400 turned by 2 mrad about (100, 25).
            double ldC = System.Math.Cos(0.002), ldS = System.Math.Sin(0.002);
            // Point i is (10i, i²/4), which lies on z = x²/400, turned by 2 mrad about (100, 25),
            // the parabola's point at i = 10. So i = 10 stays at (100, 25).
            var loDoc = new FormDoc(Enumerable.Range(0, 21).Select(i => (IRPoint2d)new Point2d(100.0 + ldC * (i * 10.0 - 100.0) - ldS * (i * i / 4.0 - 25.0), 25.0 + ldS * (i * 10.0 - 100.0) + ldC * (i * i / 4.0 - 25.0))));
            loDoc.AddNominal(x => x * x / 400.0, 0.001);
            var loProcess = loDoc.Activate(new CalcBestFit());
            loProcess.BestFitCond.ParallelTransferCond.ZDirExecuteFlag = true;
            // The judge values are small (0.0001 and 1e-7), and both the Z shift and the turn are
            // enabled.
            loProcess.BestFitCond.ParallelTransferCond.JudgeLength = 0.0001;
            loProcess.BestFitCond.RotationTransferCond.AngleDirExecuteFlag = true;
            loProcess.BestFitCond.RotationTransferCond.JudgeAngle = 1e-7;
            loProcess.AddCalcPoint(new InputFormAllSelectResult(loDoc.Frame) { FormNumber = 1 });
            loProcess.AddCalcPoint(new InputFormAllSelectResult(loDoc.Frame) { FormNumber = 0 });
            var lo = loDoc.Execute<CalcBestFit>().ResultFormCoordinateInfo.CoordinateInfoList[1];
            // The angle of the fitted X axis, atan2 of its Z and X cosines, gives back the 2 mrad
            // turn to five decimals.
            Assert.Equal(0.002, System.Math.Atan2(lo.XAxisCosine.Z, lo.XAxisCosine.X), 5);
        }

        [Fact]
        public void RotationWithAZeroAngleStepIsRefusedBeforeTheCalculation()
        {
            var loDoc = new FormDoc(x => x * x / 400.0, 21);
            loDoc.AddNominal(x => x * x / 400.0, 0.001);
            var loProcess = loDoc.Activate(new CalcBestFit());
            loProcess.BestFitCond.RotationTransferCond.AngleDirExecuteFlag = true;
            // With rotation on, a JudgeAngle of 0 is refused with E0118909 when the process is
            // executed.
            loProcess.BestFitCond.RotationTransferCond.JudgeAngle = 0.0;
            loProcess.AddCalcPoint(new InputFormAllSelectResult(loDoc.Frame) { FormNumber = 1 });
            loProcess.AddCalcPoint(new InputFormAllSelectResult(loDoc.Frame) { FormNumber = 0 });
            Assert.Equal("E0118909", Assert.Throws<TimsErrorException>(() => loDoc.Execute<CalcBestFit>()).ErrorId);
        }

        [Fact]
        public void TheRightClickMenuChoosesTheSecondFormAndAFiveMicronShiftIsTakenBack()
        {
            var loDoc = new FormDoc(x => x * x / 400.0 + 5.0, 21);
            loDoc.AddNominal(x => x * x / 400.0, 0.001);
            loDoc.Doc.ActiveDblClickFrame(loDoc.Frame);
            // Find searches all child controls, and Single throws unless exactly one input panel
            // is found.
            var loPanel = (CtlInputPanel)loDoc.Frame.OperationControl().Controls.Find("ctlInputPanel", true).Single();
            var loProcess = loDoc.Activate(new CalcBestFit());
            loProcess.BestFitCond.ParallelTransferCond.ZDirExecuteFlag = true;
            loProcess.BestFitCond.ParallelTransferCond.JudgeLength = 0.0001;
            FramePickTests.Command(loPanel, "cmdFormAllSelect").PerformClick();

            // The nominal (form 0) is picked; a right click on the view, then Res_TargetForm > Res_MeasureData1.
            var loClick = new MouseEventArgs(MouseButtons.Right, 1, 50, 50, 0);
            // Control.OnMouseDown is protected, so reflection raises a right click at (50, 50) on
            // the frame's view control.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(loDoc.Frame.FrameControl(), new object[] { loClick });
            // The menu manager is a private static field of FrameContAnaController and the form
            // menu is a private field of the manager, so renaming either breaks this test.
            object loManager = typeof(FrameContAnaController).GetField("moCtlRightClickMenuManager", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var loMenu = (C1CommandMenu)loManager.GetType().GetField("cmdSelectFormMenu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(loManager);
            // The link whose command carries UserData 1 stands for form 1, and clicking it selects
            // that form.
            loMenu.CommandLinks.Cast<C1CommandLink>().Single(o => (int)o.Command.UserData == 1).Command.PerformClick();
            Assert.Equal(1, loDoc.Manager.FormDataManager.SelectFormNumber);

            FramePickTests.Command(loPanel, "cmdFormAllSelect").PerformClick();
            // Once both picks are made, the Execute command is enabled.
            Assert.True(FramePickTests.Command(loPanel, "cmdExecute").Enabled);
            loDoc.Execute<CalcBestFit>();
            // The measured form (30 µm at x = 100 µm) is shown moved by -5 µm, on the nominal.
            Assert.Equal(25.0, loDoc.Manager.FormDataManager.FormPoint(E_ContAnaCoordinateMode.RectCoord, 1, 10).Z, 5);
        }
    }
}
