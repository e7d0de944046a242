using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.DistanceAndRatio;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Xunit;

namespace ContAna.Tests.Process
{
    /// <summary>
    /// J41 screw specials: distance and ratio.
    /// </summary>
    public class SpecialTests
    {
        [Fact]
        public void DistanceAndRatioFromTheCrossOfTwoLines()
        {
            ProcessDoc loDoc = new ProcessDoc();
            loDoc.Activate(new CalcDistanceAndRatio());
            loDoc.Range(0, 49);
            loDoc.Range(150, 199);
            loDoc.Point(199);
            loDoc.Point(49);
            CalcDistanceAndRatio loResult = loDoc.Execute<CalcDistanceAndRatio>();

            // Cross point (0, 0); A2 to (1890, 0); A1 from (490, 245) to the farther line z = 0.
            Assert.Equal(1890.0, loResult.ParameterList[E_ParameterType.DistanceA2].Actual, 3);
            Assert.Equal(245.0, loResult.ParameterList[E_ParameterType.DistanceA1].Actual, 3);
            Assert.Equal(1890.0 / 245.0, loResult.ParameterList[E_ParameterType.RatioOfDistance].Actual, 6);
        }
    }
}
