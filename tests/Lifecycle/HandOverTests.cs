/*
 * Checks how contour analysis takes over roundness data handed over by another analysis system. A
 * stub supplies four fixed readings with their circle settings. The first test hangs the roundness
 * translation process under measured data, calculates its point list, then asks it for its
 * commands, which must add one analysis whose first parent is the process. The second test maps
 * each roundness process kind to the process type the system creates for it.
 */
using System;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Connection.Connect.ProjectConnect.AnalysisExternal;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;
using Brasanor.Selrazo.Tims.Document.Control;
using ContAna.Tests.Analysis;
using Xunit;

namespace ContAna.Tests.Lifecycle
{
    /// <summary>
    /// Data another analysis system hands over to contour analysis.
    /// </summary>
    public class HandOverTests
    {
        /// <summary>Roundness readings as the roundness system hands them over.</summary>
        private sealed class RondData : IConnectRondAnaData
        {
            /// <summary>
            /// Fixed values only: four readings at a pitch of 90 over 360 from angle 0, on a
            /// diameter of 20.
            /// </summary>
            public int PointCount { get { return 4; } }
            public double[] GetDRPoints() { return new double[] { 1, 2, 3, 4 }; }
            public double Diam { get { return 20; } }
            public double DataPitch { get { return 90; } }
            public double MeasAngle { get { return 360; } }
            public double MeasStartAngle { get { return 0; } }
            public double BeforeTravelAngle { get { return 0; } }
            public double MesStartPos { get { return 0; } }
            public double MeasureRange { get { return 1000; } }
            public double MeasureSpeed { get { return 6; } }
            public string MachineResKey { get { return "Res_Machine"; } }
        }

        [Fact]
        public void RoundnessReadingsUnrollAlongTheCircumferenceAndGetAnAnalysis()
        {
            var loDoc = AnaDoc.NewDocument(AnaDoc.Measured());
            var loProc = (ProcessDataRond)TestData.System.NewFormDataTranslateRondAna(E_TranslateRondProcess.RoundnessX);
            loProc.SetTranslateSettingFromRondAna(false, 10, true);
            loProc.ResultRondAnaData = new RondData();
            // The process is hung under the document's selected measured data before it is added
            // to the document and calculated.
            loProc.ParentDataList.Add(loDoc.SelectFormData);
            loDoc.AddFormData(loProc);
            Assert.True(loProc.Calculation());

            IRPointArray2d loPoints = loProc.PointList;
            // Four readings give five points: X steps evenly by 2.5π from 0 to 10π, compared
            // within the tolerance below.
            Assert.Equal(new[] { 0, Math.PI * 2.5, Math.PI * 5, Math.PI * 7.5, Math.PI * 10 }, Enumerable.Range(0, 5).Select(i => loPoints[i].X), new Tol());
            // Each Z is its reading plus 5, and the fifth point repeats the first reading's Z.
            Assert.Equal(new double[] { 6, 7, 8, 9, 6 }, Enumerable.Range(0, 5).Select(i => loPoints[i].Z));

            loProc.GetCommandList(loDoc);
            Assert.Same(loProc, loDoc.Document.FormDataList.OfType<ContAnaManager>().Single().ParentData(0));
        }

        private sealed class Tol : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-6; }
            /// <summary>
            /// A constant hash puts every value in one bucket, so only the 1e-6 tolerance in Equals
            /// decides a match.
            /// </summary>
            public int GetHashCode(double d) { return 0; }
        }

        [Theory]
        [InlineData(E_TranslateRondProcess.RoundnessX, typeof(ProcessDataRoundness))]
        [InlineData(E_TranslateRondProcess.Flatness, typeof(ProcessDataFlatness))]
        [InlineData(E_TranslateRondProcess.StraightnessZ, typeof(ProcessDataStraightnessZ))]
        [InlineData(E_TranslateRondProcess.StraightnessR, typeof(ProcessDataStraightnessR))]
        [InlineData(E_TranslateRondProcess.RoundnessSurf, typeof(ProcessDataRoundnessSurf))]
        [InlineData(E_TranslateRondProcess.FlatnessSurf, typeof(ProcessDataFlatnessSurf))]
        public void EachRoundnessProcessGetsItsOwnTranslation(E_TranslateRondProcess eProcess, Type oType)
        {
            Assert.IsType(oType, TestData.System.NewFormDataTranslateRondAna(eProcess));
        }
    }
}
