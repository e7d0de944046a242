/*
 * Runs the mirror-inverse process on an 11-point line and checks both the new form and the source
 * form. The result keeps the point count with X negated. The source is listed as hidden and loses
 * its rectangular display flag.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.MirrorInverse;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>Shape filters and transforms.</summary>
    public class MirrorTests
    {
        [Fact]
        public void MirrorInverseAboutTheZAxisGivesANewFormWithXNegatedAndHidesTheSource()
        {
            // 11 points at X = 0…100 with Z = 0.5·X; the last point (100, 50) must become (-100,
            // 50).
            var loDoc = new FormDoc(x => x * 0.5, 11);
            loDoc.Activate(new CalcMirrorInverse()).DirectionReverseCond.XAxisFlag = true;
            var loProcess = loDoc.Execute<CalcMirrorInverse>();

            var loPoints = loProcess.ResultFormDataContAna.MeasureData.Point2d;
            Assert.Equal(11, loPoints.Length());
            Assert.Equal(-100.0, loPoints[10].X, 9);
            Assert.Equal(50.0, loPoints[10].Z, 9);
            // The hidden list names form 1, and entry 1 of FormDataInfoList is the one whose
            // display flag must now be off.
            Assert.Equal(new[] { 1 }, loProcess.HideFormNumberList);
            Assert.False(loDoc.Manager.FormDataManager.FormDataInfoList[1].RectDisplayFlag);
        }
    }
}
