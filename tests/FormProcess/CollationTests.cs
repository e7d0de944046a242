/*
 * Collates FormDoc profiles with nominals of ±1 µm or ±10 µm limits, with form 1 as the target,
 * and checks the normal deviations, the limits and the extremes.
 */
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>Overlay on design data: normal deviation of every point against the tolerance band.</summary>
    public class CollationTests
    {
        [Fact]
        public void CollationGivesTheNormalDeviationOfAnOffsetProfile()
        {
            // A 2 µm vertical offset on slope 0.5 lies 2/√1.25 ≈ 1.789 µm off along the normal.
            // That is outside the ±1 µm limits, so NGStatus is true.
            var loDoc = new FormDoc(x => 0.5 * x + 2.0, 21);
            loDoc.AddNominal(x => 0.5 * x, 0.001);
            loDoc.Activate(new CalcCollationDraw()).TargetFormNumber = 1;
            var loResult = loDoc.Execute<CalcCollationDraw>().ResultFormCollationInfo.ComparisonResult;

            var loValid = loResult.PointReturnDataList.Where(o => o.IsValid).ToList();
            Assert.True(loValid.Count >= 19);
            Assert.All(loValid, o => Assert.Equal(2.0 / System.Math.Sqrt(1.25), o.Deviation, 6));
            Assert.Equal(-1.0, loValid[0].LowerLimit, 9);
            Assert.True(loResult.NGStatus);
        }

        [Fact]
        public void CollationOfTheNominalTurnedByTwoMilliradiansGivesEqualMaximumAndMinimum()
        {
            // z = x / 2 turned by 2 mrad about (100, 50): a design point d from there lies d·tan(2 mrad) off the profile.
            double ldC = System.Math.Cos(0.002), ldS = System.Math.Sin(0.002);
            var loDoc = new FormDoc(Enumerable.Range(0, 21).Select(i => (IRPoint2d)new Point2d(100.0 + ldC * (i * 10.0 - 100.0) - ldS * (i * 5.0 - 50.0), 50.0 + ldS * (i * 10.0 - 100.0) + ldC * (i * 5.0 - 50.0))));
            loDoc.AddNominal(x => 0.5 * x, 0.01);
            loDoc.Activate(new CalcCollationDraw()).TargetFormNumber = 1;
            var loInfo = loDoc.Execute<CalcCollationDraw>().ResultFormCollationInfo;

            // The outermost design points are 90 µm in x from the pivot and 90√1.25 µm along the
            // line, so they lie ±90·√1.25·tan(0.002) ≈ ±0.2 µm off.
            double ldEnd = 90.0 * System.Math.Sqrt(1.25) * System.Math.Tan(0.002);
            Assert.Equal(ldEnd, loInfo.MaxDeviation, 6);
            Assert.Equal(-ldEnd, loInfo.MinDeviation, 6);
        }
    }
}
