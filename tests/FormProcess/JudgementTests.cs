/*
 * Checks how a result parameter is judged once it has a nominal with upper and lower limits. It
 * also checks how the frame's JudgeValue reflects that judgement and the analysis's data
 * condition. Parameters come from a best fit on a FormDoc or from a line on a ProcessDoc. Setting
 * CollationType to UpperLower turns judgement on, after which Status and Deviation follow from
 * Nominal, Upper and Lower. Two tests drive UI: the collation page's nominal box, whose protected
 * OnKeyDown is invoked through reflection, and the two-value limit calculator, answered from a
 * timer while its modal dialog is open.
 */
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCheckValue;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.BestFit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.ElementCollation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter.Length.XAxis;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.UnitChange;
using ContAna.Tests.Process;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>Tolerance judgement of a result parameter (nominal with upper and lower limits) and the frame's OK/NG.</summary>
    public class JudgementTests
    {
        [Theory]
        [InlineData(2.0, E_ParameterCondition.Ok, E_DtpResult.OK)]
        [InlineData(0.1, E_ParameterCondition.Error, E_DtpResult.NC)]
        public void TheBestFitShiftIsJudgedAgainstItsLimits(double dLimit, E_ParameterCondition eStatus, E_DtpResult eFrame)
        {
            // The measured parabola is the nominal x²/400 moved by 20 in x and by 3 in z.
            var loDoc = new FormDoc(x => (x - 20.0) * (x - 20.0) / 400.0 + 3.0, 21);
            loDoc.AddNominal(x => x * x / 400.0, 0.001);
            var loProcess = loDoc.Activate(new CalcBestFit());
            loProcess.AddCalcPoint(new InputFormAllSelectResult(loDoc.Frame) { FormNumber = 1 });
            // The best fit takes all of form 1 and then all of form 0, in this order.
            loProcess.AddCalcPoint(new InputFormAllSelectResult(loDoc.Frame) { FormNumber = 0 });
            loProcess = loDoc.Execute<CalcBestFit>();

            var loX = loProcess.ParameterList[E_ParameterType.X];
            loX.OutputCond.CollationType = E_CollationType.UpperLower;
            // The nominal is put 0.5 from the fitted actual, so the deviation is 0.5 in size. That
            // is inside ±2, giving Ok and a frame result of OK, but outside ±0.1, giving Error and
            // NC.
            loX.CalcCollationCond.Nominal = loX.Actual + 0.5;
            loX.CalcCollationCond.Upper = dLimit;
            loX.CalcCollationCond.Lower = -dLimit;
            Assert.Equal(eStatus, loX.Status);
            Assert.Equal(eFrame, loDoc.Frame.JudgeValue());
        }

        /// <summary>A line's angle nominal on the design-collation page is shown and typed in degrees, as its limits are.</summary>
        [Fact]
        public void AngleNominalIsTypedInDegrees()
        {
            // 50 points on a line with slope tan(0.002), so its angle is 0.002 rad ≈ 0.1146°, the
            // value the nominal box is expected to show.
            var loDoc = new ProcessDoc(m => { for (int i = 0; i < 50; i++) m.Add(i * 10.0, i * 10.0 * Math.Tan(0.002)); });
            var loLine = loDoc.Run(new CalcLine(), 0, 49);
            var loAngle = loLine.ParameterList[E_ParameterType.LineAngle];
            loAngle.OutputCond.CollationType = E_CollationType.UpperLower;
            var loPage = new CtlElementCollationCond();
            loPage.InitData(loLine.ParameterList);
            Control loBox = loPage.Controls.Find("txtNominal", true).OfType<MLangInputDoubleBase>().Single(o => o.GetData == loAngle.CalcCollationCond.CheckNominal);
            Assert.Equal("0.1146", loBox.Text);
            loBox.Text = "0.1";
            // OnKeyDown is protected, so it is called through reflection; the Enter key commits
            // the typed 0.1° as the nominal.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(loBox, new object[] { new KeyEventArgs(Keys.Enter) });
            loAngle.CalcCollationCond.Upper = UnitChangeFunction.DegreeToRadian(0.02);
            loAngle.CalcCollationCond.Lower = -loAngle.CalcCollationCond.Upper;
            // The deviation is 0.1146° − 0.1° = 0.0146°, within the ±0.02° limits, so the status
            // is Ok.
            Assert.Equal(0.0146, UnitChangeFunction.RadianToDegree(loAngle.Deviation), 4);
            Assert.Equal(E_ParameterCondition.Ok, loAngle.Status);
        }

        /// <summary>Upper and lower limits typed together in the two-value calculator that keeps the upper above the lower are taken.</summary>
        [Fact]
        public void LimitsTypedInTheCalculatorThatKeepsTheUpperAboveTheLowerAreTaken()
        {
            var loCond = new CalcCollationCondX();
            var loUpBox = new MLangInputDoubleBase();
            var loDownBox = new MLangInputDoubleBase();
            var loCalculator = new CheckDoubleCalculator2();
            loCalculator.InitData(loUpBox, loCond.CheckUpper, loDownBox, loCond.CheckLower, CheckDoubleCalculator2.E_Compare.E_GreaterThan, "Res_UpperLower", "Res_Upper", "Res_Lower");
            DialogResult leResult;
            // DisplayCalculator shows a modal dialog and blocks. A 300 ms WinForms timer therefore
            // plays the user: it ticks on the same thread while the dialog pumps messages.
            using (Timer loUser = new Timer { Interval = 300 })
            {
                // The user types 0.02 above and -0.01 below and confirms.
                loUser.Tick += (o, e) => Application.OpenForms.Cast<Form>().Where(x => x.Text == "Res_UpperLower").ToList().ForEach(x =>
                {
                    // Each text box is found in the TableLayoutPanel that holds the label with the
                    // given resource text.
                    Func<string, TextBox> loBox = t => x.Controls.OfType<TableLayoutPanel>().Single(r => r.Controls.OfType<Label>().Any(l => l.Text == t)).Controls.OfType<TextBox>().Single();
                    loBox("Res_Upper").Text = "0.02";
                    loBox("Res_Lower").Text = "-0.01";
                    ((Button)x.AcceptButton).PerformClick();
                });
                loUser.Start();
                leResult = loCalculator.DisplayCalculator(CheckDoubleCalculator2.E_FocusControl.E_Up);
            }
            Assert.Equal(DialogResult.OK, leResult);
            // The 0.02 and -0.01 typed in mm are expected to be stored as 20 and -10 µm.
            Assert.Equal(20.0, loCond.Upper, 6);
            Assert.Equal(-10.0, loCond.Lower, 6);
        }

        /// <summary>An analysis whose linked master data failed is judged NG, not OK.</summary>
        [Fact]
        public void AnAnalysisWithAFailedMasterIsJudgedNG()
        {
            var loDoc = new FormDoc(x => 0.0, 21);
            // With the master data flagged as failed, the frame is expected to be NG even for a
            // flat profile with no process run.
            loDoc.Manager.DataCondition = E_DataCondition.MasterError;
            Assert.Equal(E_DtpResult.NG, loDoc.Frame.JudgeValue());
        }
    }
}
