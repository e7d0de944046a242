using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>J53: overlay on design data: normal deviation of every point against the tolerance band.</summary>
    public class CollationTests
    {
        [Fact]
        public void CollationGivesTheNormalDeviationOfAnOffsetProfile()
        {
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
    }
}
