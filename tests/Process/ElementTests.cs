using System;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Xunit;

namespace ContAna.Tests.Process
{
    /// <summary>
    /// J35 choose and execute an element, J37 lines, J38 circles.
    /// </summary>
    public class ElementTests
    {
        [Fact]
        public void RegressionLineOverAFormRangeGivesTheLinesAngle()
        {
            ProcessDoc loDoc = new ProcessDoc();
            loDoc.Activate(new CalcLine());
            loDoc.Range(5, 40);
            CalcLine loLine = loDoc.Execute<CalcLine>();

            Assert.Equal(Math.Atan(0.5), loLine.ParameterList[E_ParameterType.LineAngle].Actual, 6);
            Assert.Equal(0.0, loLine.ParameterList[E_ParameterType.Straightness].Actual, 6);
        }
    }
}
