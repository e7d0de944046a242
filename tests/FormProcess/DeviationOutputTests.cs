/*
 * Checks the deviation outputs that run on a collation result. Each test builds a FormDoc profile,
 * adds a nominal and runs CalcCollationDraw on form 1. Only after that does it activate a
 * deviation process in collation mode, over all of form 1 or a point range. Form 1 is selected in
 * the manager before the deviation process executes. The result is then read as a point index or
 * from the parameter list, and DeviationInfoOfAnOffsetProfile bundles this sequence for the spread
 * test.
 */
using System;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput.Point.MaxDeviation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput.Point.MinDeviation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.DeviationOutput.Output.DeviationInfo;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.ParameterCollation;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>Deviation outputs on the collation result.</summary>
    public class DeviationOutputTests
    {
        /// <summary>
        /// Rows: over the whole form the maximum is expected at index 10 and the minimum at index
        /// 1. Over points 12..20 the maximum falls on the range start, 12, because the bump adds
        /// 3·exp(-(20/30)²) ≈ 1.92 at x = 120 against about 1.10 at x = 130.
        /// </summary>
        [Theory]
        [InlineData(true, 10, -1)]
        [InlineData(false, 1, -1)]
        [InlineData(true, 12, 12)]
        public void MaximumAndMinimumDeviationPickTheirPointOfTheWholeForm(bool tMax, int nIndex, int nRangeStart)
        {
            // The nominal 0.5x plus a 1 µm offset, a 0.002 slope and a Gaussian bump of height 3
            // centred at x = 100, which is index 10 of the 21 points at 10 µm pitch.
            var loDoc = new FormDoc(x => 0.5 * x + 1.0 + 0.002 * x + 3.0 * Math.Exp(-Math.Pow((x - 100.0) / 30.0, 2)), 21);
            loDoc.AddNominal(x => 0.5 * x, 0.01);
            // Form 1 is collated against the nominal first; the deviation outputs below work on
            // this collation result.
            loDoc.Activate(new CalcCollationDraw()).TargetFormNumber = 1;
            loDoc.Execute<CalcCollationDraw>();

            // The cast gives both branches the common base type, so either output goes through the
            // same calls.
            DeviationPointElement loProcess = tMax ? (DeviationPointElement)new MaxDeviationOutput() : new MinDeviationOutput();
            // A range of the design points (nRangeStart..20) or the whole form.
            loDoc.Activate(loProcess, E_ContAnaCoordinateMode.Collation).AddCalcPoint(nRangeStart < 0 ? new InputFormAllSelectResult(loDoc.Frame) { FormNumber = 1 }
                : (CalcPointInputTypeResult)new InputFormScopeLineDrawResult(loDoc.Frame, nRangeStart, 20) { FormNumber = 1 });
            loDoc.Manager.FormDataManager.SelectFormNumber = 1;
            Assert.Equal(nIndex, loDoc.Execute<DeviationPointElement>().DeviationPointIndex);
        }

        [Fact]
        public void MaximumDeviationOfAZCollationLiesOnTheMeasuredProfile()
        {
            var loDoc = new FormDoc(x => 0.5 * x + 5.0, 21);
            // Collation direction 1 is passed instead of the default 3, with the profile lying 5
            // µm above the nominal.
            loDoc.AddNominal(x => 0.5 * x, 0.01, 1);
            loDoc.Activate(new CalcCollationDraw()).TargetFormNumber = 1;
            loDoc.Execute<CalcCollationDraw>();

            loDoc.Activate(new MaxDeviationOutput(), E_ContAnaCoordinateMode.Collation).AddCalcPoint(new InputFormAllSelectResult(loDoc.Frame) { FormNumber = 1 });
            loDoc.Manager.FormDataManager.SelectFormNumber = 1;
            var loList = loDoc.Execute<DeviationPointElement>().ParameterList;
            double ldX = double.Parse(loList[E_ParameterCollationType.X].ActualToSystemString, System.Globalization.CultureInfo.InvariantCulture);
            double ldZ = double.Parse(loList[E_ParameterCollationType.Z].ActualToSystemString, System.Globalization.CultureInfo.InvariantCulture);
            // The measured line z = 0.5x + 5 µm, written in mm, is z = 0.5x + 0.005. So the parsed
            // X and Z are in mm, and the maximum point is expected on the measured profile to 4
            // places.
            Assert.Equal(0.5 * ldX + 0.005, ldZ, 4);
        }

        [Fact]
        public void DeviationInformationOfAnOffsetProfileHasItsMeanAndNoSpread()
        {
            var loList = DeviationInfoOfAnOffsetProfile(new FormDoc(x => 0.5 * x + 2.0, 21)).ParameterList;
            // The nominal's normal is (-0.5, 1)/√1.25, so every point lies 2/√1.25 ≈ 1.789 from
            // it. Equal deviations at every point give zero peak-to-peak and zero standard
            // deviation.
            Assert.Equal(2.0 / Math.Sqrt(1.25), ((CollationDeviationAverage)loList[E_ParameterCollationType.DeviationAverage]).Actual, 6);
            Assert.Equal(0.0, ((CollationPP)loList[E_ParameterCollationType.PP]).Actual, 6);
            Assert.Equal(0.0, ((CollationStandardDeviation)loList[E_ParameterCollationType.StandardDeviation]).Actual, 6);
        }

        /// <summary>Collates the document's profile with the nominal z = x / 2 and runs the deviation information over form 1.</summary>
        internal static DeviationInfoOutput DeviationInfoOfAnOffsetProfile(FormDoc oDoc)
        {
            oDoc.AddNominal(x => 0.5 * x, 0.01);
            oDoc.Activate(new CalcCollationDraw()).TargetFormNumber = 1;
            oDoc.Execute<CalcCollationDraw>();

            oDoc.Activate(new DeviationInfoOutput(), E_ContAnaCoordinateMode.Collation).AddCalcPoint(new InputFormAllSelectResult(oDoc.Frame) { FormNumber = 1 });
            oDoc.Manager.FormDataManager.SelectFormNumber = 1;
            return oDoc.Execute<DeviationInfoOutput>();
        }
    }
}
