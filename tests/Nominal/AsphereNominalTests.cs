using System;
using System.Linq;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.AsphereNominal;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Xunit;

namespace ContAna.Tests.Nominal
{
    /// <summary>
    /// Asphere nominal points computed from the asphere condition the dialog fills.
    /// </summary>
    public class AsphereNominalTests
    {
        private static AsphereNominalCond Sphere(string sRadius, double dRange)
        {
            var loCond = AsphereNominalCond.NewDefault();
            loCond.FirstItemCond.Effective = true;
            loCond.FirstItemCond.CircularConeConst = "0";
            loCond.FirstItemCond.Radius = sRadius;
            loCond.NominalCond.Pitch = 100.0;
            loCond.NominalCond.Radius = dRange;
            return loCond;
        }

        /// <summary>A sphere (conic 0, no coefficients) of radius 10 mm over ±2 mm at 0.1 mm pitch: 41 points on the sag with their normals.</summary>
        [Fact]
        public void SphereGivesItsSagAndNormals()
        {
            var loCalc = new AsphereNominalCalcManager();
            loCalc.InitData(Sphere("10", 2000.0));

            var loPoints = loCalc.MakePointsData();

            Assert.Equal(41, loPoints.Length());
            Assert.Equal(-2000.0, loPoints[0].X, 6);
            Assert.Equal(10000.0 - Math.Sqrt(96.0) * 1000.0, loPoints[0].Z, 6);
            Assert.Equal(0.0, loPoints[20].Z, 9);
            Assert.Equal(0.2, loPoints[0].EvalDirection.X, 9);
            Assert.Equal(Math.Sqrt(0.96), loPoints[0].EvalDirection.Z, 9);
        }

        /// <summary>The dialog's conic constant and radius boxes lie inside their controls, free of their labels, which show their resource keys.</summary>
        [Fact]
        public void FirstItemBoxesLieFreeOfTheirLabels()
        {
            using (var loForm = new FrmAsphereNominal())
            {
                loForm.InitData(AsphereNominalCond.NewDefault(), new NominalData());
                loForm.Show();
                foreach (string sKey in new[] { "KCircularConeConst", "RRadius" })
                {
                    Control loInput = loForm.Controls.Find("ctl" + sKey, true).Single();
                    Label loLabel = loInput.Controls.OfType<Label>().First();
                    TextBox loBox = loInput.Controls.OfType<TextBox>().Single();
                    Assert.Equal("Res_" + sKey, loLabel.Text);
                    Assert.False(loLabel.Bounds.IntersectsWith(loBox.Bounds));
                    Assert.True(loInput.ClientRectangle.Contains(loBox.Bounds));
                }
            }
        }

        /// <summary>The collation condition's upper and lower limit boxes both lie inside their pair's control.</summary>
        [Fact]
        public void CollationLimitBoxesLieInsideTheirPair()
        {
            using (var loForm = new FrmAsphereNominal())
            {
                loForm.InitData(AsphereNominalCond.NewDefault(), new NominalData());
                loForm.Show();
                Control loPair = loForm.Controls.Find("ctlCheckDoubleUpperLower", true).Single();
                foreach (Control loInput in loPair.Controls)
                {
                    Control loBox = loInput.Controls.Cast<Control>().Single(c => !(c is Label));
                    Assert.True(loPair.ClientRectangle.Contains(loPair.RectangleToClient(loBox.RectangleToScreen(loBox.ClientRectangle))));
                }
            }
        }

        /// <summary>A range beyond the sphere's edge, or one giving fewer than 5 points, is refused with its own error.</summary>
        [Theory]
        [InlineData("1", 2000.0, "E0126008")]
        [InlineData("10", 100.0, "E0126005")]
        public void BadRangesAreRefused(string sRadius, double dRange, string sError)
        {
            var loCalc = new AsphereNominalCalcManager();
            loCalc.InitData(Sphere(sRadius, dRange));

            Assert.Equal(sError, Assert.Throws<TimsErrorException>(() => loCalc.MakePointsData()).ErrorId);
        }
    }
}
