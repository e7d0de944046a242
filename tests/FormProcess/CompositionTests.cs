/*
 * Checks the processes that make a new form from the selected one: composition with a second form,
 * partial composition where another form crosses a picked point, and partial delete at a picked
 * point. Each test builds a FormDoc, adds a second form through WithSecondForm or a mirror run
 * where needed, and activates the process. It then sets the conditions or adds the picked point,
 * executes, and reads the points of ResultFormDataContAna. Form 1 is the selected form in every
 * composition here.
 */
using System.Collections.Generic;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.FormCompositionPattern;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.SingleItem.PartialDeletePattern;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormComposition;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPartialComposition;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.FormPartialDelete;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.MirrorInverse;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>Shape composition and partial edits give a new derived form.</summary>
    public class CompositionTests
    {
        /// <summary>Links measured data of the given points (pitch 10) as form 2 and selects form 1.</summary>
        private static FormDoc WithSecondForm(FormDoc oDoc, IEnumerable<IRPoint2d> oPoints)
        {
            // Builds the second form the way the FormDoc constructor builds the first: µm points
            // with pitch 10, opened as .cud, added to the document, then linked to the analysis as
            // parent data.
            var loImport = new ImportData { ReaderName = "test" };
            loImport.MeasureData.Point2d = new PointArray2d(oPoints);
            loImport.MeasureData.MeasDataInfo.MeasPitch = 10.0;
            var loSecond = TestData.OpenCud(loImport);
            oDoc.Doc.AddFormData(loSecond);
            oDoc.Manager.FormDataManager.AddFormParentDataLink(loSecond);
            oDoc.Manager.FormDataManager.SelectFormNumber = 1;
            return oDoc;
        }

        [Theory]
        [InlineData(FormCompositionPatternCond.E_FormCompositionPatternType.Pattern1, 0.0, -100.0)]
        [InlineData(FormCompositionPatternCond.E_FormCompositionPatternType.Pattern4, 100.0, 0.0)]
        public void CompositionJoinsTheSelectedFormAndTheChosenOneInThePatternsOrder(FormCompositionPatternCond.E_FormCompositionPatternType ePattern, double dFirstX, double dLastX)
        {
            // Eleven points, x = 0…100 and z = x/2. Going by the pattern results below, the X-axis
            // mirror adds a form whose x runs 0…−100, and form 1 is then selected again before
            // composing.
            var loDoc = new FormDoc(x => x * 0.5, 11);
            loDoc.Activate(new CalcMirrorInverse()).DirectionReverseCond.XAxisFlag = true;
            int lnMirror = loDoc.Execute<CalcMirrorInverse>().AddFormNumber;
            loDoc.Manager.FormDataManager.SelectFormNumber = 1;

            var loCond = loDoc.Activate(new CalcFormComposition()).FormCompositionCond;
            loCond.FormDataNumberCond.CompositionFormNumber = lnMirror;
            loCond.FormCompositionPatternCond.PatternType = ePattern;
            var loPoints = loDoc.Execute<CalcFormComposition>().ResultFormDataContAna.MeasureData.Point2d;

            // 22 = 11 + 11, so the shared point at x = 0 is kept twice. Pattern1 runs from 0 to
            // −100, and Pattern4 runs from 100 to 0.
            Assert.Equal(22, loPoints.Length());
            Assert.Equal(dFirstX, loPoints[0].X, 9);
            Assert.Equal(dLastX, loPoints[21].X, 9);
        }

        [Fact]
        public void WithFormOneSelectedThePanelTakesTheSecondFormAndCompositionJoinsIt()
        {
            // Form 2 is six points at x = 100…150 with z = 50, so joining gives 11 + 6.
            var loDoc = WithSecondForm(new FormDoc(x => x * 0.5, 11), Enumerable.Range(10, 6).Select(i => (IRPoint2d)new Point2d(i * 10.0, 50.0)));
            var loProcess = loDoc.Activate(new CalcFormComposition());
            var loCond = loProcess.FormCompositionCond;
            // Held: form 1, the default (a composition run before may have saved another).
            loCond.FormDataNumberCond.CompositionFormNumber = 1;

            // The frame shows the composition panel; its candidates are form 2 only, not the held form 1.
            loDoc.Manager.OnShowFrmConditionviewEvent(loProcess);
            Assert.Equal(2, loCond.FormDataNumberCond.CompositionFormNumber);
            loCond.FormCompositionPatternCond.PatternType = FormCompositionPatternCond.E_FormCompositionPatternType.Pattern1;
            // 11 + 6 points (form 1 joined to itself gave 22).
            Assert.Equal(17, loDoc.Execute<CalcFormComposition>().ResultFormDataContAna.MeasureData.Point2d.Length());
        }

        [Fact]
        public void PartialCompositionFindsTheOtherFormWhereItCrossesThePickedPointBetweenTwoOfItsPoints()
        {
            // Steep through (100, 0): its points at x = 95 and 105 lie 5 mm off the pick, only its crossing within the 1 mm band.
            var loDoc = WithSecondForm(new FormDoc(x => 0.0, 21), Enumerable.Range(0, 21).Select(i => (IRPoint2d)new Point2d(5.0 + i * 10.0, (i * 10.0 - 95.0) * 1000.0)));
            var loProcess = loDoc.Activate(new CalcFormPartialComposition());
            loProcess.FormPartialCompositionCond.FormDataNumberCond.CompositionFormNumber = 2;
            loProcess.FormPartialCompositionCond.CursorBandCond.VerticalCursor = 1000.0;
            // The pick is point 10 of form 1, at (100, 0).
            loProcess.AddCalcPoint(new InputFormPointResult(loDoc.Frame, E_CursorVerticalHorizontal.Vertical, new Point2d(100.0, 0.0), 10));

            var loPoints = loDoc.Execute<CalcFormPartialComposition>().ResultFormDataContAna.MeasureData.Point2d;
            // This form up to the pick, then the other one from its next point on.
            Assert.Equal(100.0, loPoints[10].X, 9);
            // Point 11 is the other form's first point after the crossing, (105, 5000), taken
            // unchanged.
            Assert.Equal(105.0, loPoints[11].X, 9);
            Assert.Equal(5000.0, loPoints[11].Z, 9);
        }

        [Theory]
        [InlineData(PartialDeletePatternCond.E_PartialDeletePatternType.Pattern0, 7, 0.0)]
        [InlineData(PartialDeletePatternCond.E_PartialDeletePatternType.Pattern1, 15, 60.0)]
        public void PartialDeleteKeepsThePartUpToOrFromThePickedPoint(PartialDeletePatternCond.E_PartialDeletePatternType ePattern, int nCount, double dFirstX)
        {
            // 21 points with z = x/2, picked at point 6, which is (60, 30). Pattern0 keeps points
            // 0…6, seven of them from x = 0. Pattern1 keeps points 6…20, fifteen of them from x =
            // 60.
            var loDoc = new FormDoc(x => x * 0.5, 21);
            var loProcess = loDoc.Activate(new CalcFormPartialDelete());
            loProcess.PatternCond.PatternType = ePattern;
            loProcess.AddCalcPoint(new InputFormPointResult(loDoc.Frame, E_CursorVerticalHorizontal.Vertical, new Brasanor.Selrazo.Calc2d.Element.Point2d(60.0, 30.0), 6));
            var loPoints = loDoc.Execute<CalcFormPartialDelete>().ResultFormDataContAna.MeasureData.Point2d;

            Assert.Equal(nCount, loPoints.Length());
            Assert.Equal(dFirstX, loPoints[0].X, 9);
        }

        [Fact]
        public void PartialDeleteRefusesToKeepFewerThanFivePoints()
        {
            // Picking point 3 with Pattern0 would keep points 0…3, only four points, so execution
            // throws E0118400.
            var loDoc = new FormDoc(x => x * 0.5, 21);
            var loProcess = loDoc.Activate(new CalcFormPartialDelete());
            loProcess.PatternCond.PatternType = PartialDeletePatternCond.E_PartialDeletePatternType.Pattern0;
            loProcess.AddCalcPoint(new InputFormPointResult(loDoc.Frame, E_CursorVerticalHorizontal.Vertical, new Brasanor.Selrazo.Calc2d.Element.Point2d(30.0, 15.0), 3));
            Assert.Equal("E0118400", Assert.Throws<TimsErrorException>(() => loDoc.Execute<CalcFormPartialDelete>()).ErrorId);
        }
    }
}
