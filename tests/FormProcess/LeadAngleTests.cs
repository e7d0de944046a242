/*
 * Checks the screw lead-angle projection on a flat 201-point profile. The test sets
 * circumference-type conditions on the activated process and executes it. It then compares the
 * projected X positions with the source X scaled by the cosine of the angle that lead and diameter
 * give.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.LeadAngleProjection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.LeadAngleProjection.Screw;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>Lead-angle projection of a screw profile (the code behind the ShapeAnalysis gate).</summary>
    public class LeadAngleTests
    {
        [Fact]
        public void ScrewProjectionShortensTheAxialProfileByTheCosineOfTheLeadAngle()
        {
            var loDoc = new FormDoc(x => 0.0, 201);
            // Activate returns the process whose ProjectionCond is edited in place below, so every
            // condition is set before Execute runs it.
            var loCond = loDoc.Activate(new CalcLeadAngleProjectionScrew()).ProjectionCond;
            loCond.CalcLeadType = LeadAngleProjectionCond.E_CalcLeadType.Circumference;
            loCond.LeadAngle = 0.0;
            loCond.LeadLength = 5000.0;
            loCond.Diameter = 5000.0;
            var loPoints = loDoc.Execute<CalcLeadAngleProjectionScrew>().ResultFormDataContAna.MeasureData.Point2d;

            // Lead 5000 over a circumference of π·5000 gives tan = 1/π, so the factor is
            // cos(atan(1/π)) ≈ 0.953 and point 100 (X 1000) should land near 952.9. The expected
            // values rest on lead and diameter, not on the LeadAngle of 0.
            double ldCos = Math.Cos(Math.Atan(1.0 / Math.PI));
            Assert.Equal(201, loPoints.Length());
            Assert.Equal(1000.0 * ldCos, loPoints[100].X, 6);
            Assert.Equal(2000.0 * ldCos, loPoints[200].X, 6);
            Assert.Equal(0.0, loPoints[100].Z, 6);
        }
    }
}
