/*
 * Runs the smoothing and λs filter processes on FormDoc profiles and checks the resulting points,
 * then drives their condition panels and dialog as WinForms controls. Panel controls are located
 * by name through Controls.Find. The panels show lengths in mm while the conditions hold µm, so
 * each panel test types a mm value, validates and reads the condition after the panel is disposed.
 * The last test expects a TimsErrorException for a profile whose x runs backwards.
 */
using System.Linq;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.LambdaSFilter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.Smoothing;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LambdaSFilterType;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.SmoothingType;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.LambdaSFilter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.Smoothing;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>Smoothing and λs filter of the selected form.</summary>
    public class FilterTests
    {
        /// <summary>
        /// Rows, for the spike of 90 at index 10: the median removes it. A moving average over a 30
        /// µm pitch spans three 10 µm points, giving (0 + 90 + 0) / 3 = 30. With cut level 70 the
        /// spike stays at 90.
        /// </summary>
        [Theory]
        [InlineData(SmoothingTypeCond.E_SmoothingType.Median, 0.0, 0.0)]
        [InlineData(SmoothingTypeCond.E_SmoothingType.MovingAverage, 0.0, 30.0)]
        [InlineData(SmoothingTypeCond.E_SmoothingType.MovingAverage, 70.0, 90.0)]
        public void SmoothingTakesTheChosenKindOverThePitchWherePointsPassTheCutLevel(SmoothingTypeCond.E_SmoothingType eType, double dCutLevel, double dAtSpike)
        {
            // Zero everywhere except a single spike of 90 at x = 100.
            var loDoc = new FormDoc(x => x == 100.0 ? 90.0 : 0.0, 21);
            var loCond = loDoc.Activate(new CalcSmoothing()).SmoothingCond;
            loCond.SmoothingTypeCond.Type = eType;
            loCond.CutLevelPitchCond.Pitch = 30.0;
            loCond.CutLevelPitchCond.CutLevel = dCutLevel;
            var loProcess = loDoc.Execute<CalcSmoothing>();

            var loPoints = loProcess.ResultFormDataContAna.MeasureData.Point2d;
            // Smoothing must keep all 21 points.
            Assert.Equal(21, loPoints.Length());
            Assert.Equal(dAtSpike, loPoints[10].Z, 9);
            // Form 1, the source of the smoothing, is expected to be the only form in the hidden
            // list.
            Assert.Equal(new[] { 1 }, loProcess.HideFormNumberList);
        }

        [Theory]
        [InlineData(LambdaSFilterTypeCond.E_LambdaSFilterType.Spline)]
        [InlineData(LambdaSFilterTypeCond.E_LambdaSFilterType.RSpline)]
        public void LambdaSFilterRemovesAShortRippleAndKeepsTheLine(LambdaSFilterTypeCond.E_LambdaSFilterType eType)
        {
            var loDoc = new FormDoc(x => 0.5 * x + ((int)(x / 10.0) % 2 == 0 ? 1.0 : -1.0), 201);
            var loCond = loDoc.Activate(new CalcLambdaSFilter()).LambdaSFilterCond;
            loCond.CutOffCond.CutOffValue = 250.0;
            loCond.TypeCond.Type = eType;
            var loPoints = loDoc.Execute<CalcLambdaSFilter>().ResultFormDataContAna.MeasureData.Point2d;

            Assert.Equal(201, loPoints.Length());
            // Only points 50..150 are checked, away from both ends; there the residual from the
            // line must stay within ±0.2.
            for (int i = 50; i <= 150; i++)
            {
                Assert.InRange(loPoints[i].Z - 0.5 * loPoints[i].X, -0.2, 0.2);
            }
        }

        /// <summary>The smoothing panel shows Median inside its group, and a click on it chooses it.</summary>
        [Fact]
        public void MedianIsInViewAndChosen()
        {
            var loCond = new SmoothingCond();
            // The panel is hosted in a shown Form so that it is laid out and its child positions
            // are real when checked.
            using (var loForm = new Form())
            {
                var loPanel = new CtlElementSmoothingCond();
                loPanel.InitData(loCond);
                loForm.Controls.Add(loPanel);
                loForm.Show();
                // The Median radio button is reached two container levels inside ctlSmoothingType
                // and found by its text, the resource key Res_Median.
                RadioButton loMedian = loPanel.Controls.Find("ctlSmoothingType", true).Single().Controls[0].Controls[0].Controls.OfType<RadioButton>().Single(o => o.Text == "Res_Median");
                // Its right edge and its vertical centre must both fall inside the parent's client
                // area, so the button is in view.
                Assert.InRange(loMedian.Right, 1, loMedian.Parent.ClientSize.Width);
                Assert.InRange(loMedian.Top + loMedian.Height / 2, 0, loMedian.Parent.ClientSize.Height);
                loMedian.PerformClick();
            }
            // The click is expected to have written Median into the condition that was passed to
            // InitData.
            Assert.Equal(SmoothingTypeCond.E_SmoothingType.Median, loCond.SmoothingTypeCond.Type);
        }

        /// <summary>The smoothing panel shows the 100 µm pitch as 0.1000 mm and takes a typed 0.03 mm as 30 µm.</summary>
        [Fact]
        public void SmoothingPitchIsShownAndTypedInMm()
        {
            var loCond = new SmoothingCond();
            using (var loPanel = new CtlElementSmoothingCond())
            {
                loPanel.InitData(loCond);
                TextBox loBox = loPanel.Controls.Find("ctlCheckDoublePitch", true).Single().Controls.OfType<TextBox>().Single();
                Assert.Equal("0.1000", loBox.Text);
                loBox.Text = "0.03";
                // ValidateChildren stores the typed text in the condition; 0.03 mm then reads back
                // as 30 µm.
                loPanel.ValidateChildren();
            }
            Assert.Equal(30.0, loCond.CutLevelPitchCond.Pitch, 9);
        }

        /// <summary>The λs panel shows the 80 µm cut-off as 0.080 mm and takes a typed 0.025 mm as 25 µm.</summary>
        [Fact]
        public void LambdaSCutOffIsShownAndTypedInMm()
        {
            var loCond = new LambdaSFilterCond();
            using (var loPanel = new CtlLambdaSFilterCond())
            {
                loPanel.InitData(loCond);
                TextBox loBox = loPanel.Controls.Find("ctlCutOffValue", true).Single().Controls.OfType<TextBox>().Single();
                Assert.Equal("0.080", loBox.Text);
                loBox.Text = "0.025";
                loPanel.ValidateChildren();
            }
            Assert.Equal(25.0, loCond.CutOffCond.CutOffValue, 9);
        }

        [Fact]
        public void LambdaSFilterDialogTakesOkAfterItsConditionPageIsOpened()
        {
            // A flat 21-point profile is enough, since only the dialog's OK path is exercised.
            var loProcess = new FormDoc(x => 0.0, 21).Activate(new CalcLambdaSFilter());
            using (FrmElementCond loForm = new FrmElementCond())
            {
                loForm.InitData(loProcess);
                loForm.Show();
                CondTreeView loTree = (CondTreeView)loForm.Controls.Find("ctlTreeViewControl", true).Single();
                // Selecting the node whose ResKey is Res_CalculationCond opens that condition page
                // before OK is pressed.
                loTree.SelectNode = loTree.TopNode.Nodes.Cast<CondTreeNode>().Single(o => o.ResKey == "Res_CalculationCond");
                loForm.PerformOk();
                Assert.Equal(DialogResult.OK, loForm.DialogResult);
            }
        }

        [Fact]
        public void LambdaSFilterRefusesAProfileThatRunsBackPastItsEnd()
        {
            // x rises by 10 µm per point except at point 5, which jumps to 500 µm before x returns
            // to 60 µm, so the profile runs back past its end.
            var loDoc = new FormDoc(Enumerable.Range(0, 21).Select(i => (IRPoint2d)new Point2d(i == 5 ? 500.0 : i * 10.0, 0.0)));
            loDoc.Activate(new CalcLambdaSFilter());
            var loError = Assert.Throws<TimsErrorException>(() => loDoc.Execute<CalcLambdaSFilter>());
            Assert.Equal("E0115400", loError.ErrorId);
        }
    }
}
