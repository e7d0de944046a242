using System;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputRectangleScope;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.CircleCenterPitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.LinePitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.XAxisPitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Xunit;

namespace ContAna.Tests.Process
{
    /// <summary>
    /// Pitch.
    /// </summary>
    public class PitchTests
    {
        /// <summary>Four grooves of radius 300 µm, 1000 µm apart, between flats at z = 300 (the rectangle takes the points below the flats).</summary>
        private static void Grooves(PointArray2dMaker oMaker)
        {
            for (int x = -500; x < 3500; x += 10)
            {
                double ldU = ((x + 500) % 1000) - 500;
                oMaker.Add(x, Math.Abs(ldU) < 300 ? 300 - Math.Sqrt(300 * 300 - ldU * ldU) : 300);
            }
        }

        [Fact]
        public void CircleCentrePitchOfFourGrooves()
        {
            ProcessDoc loDoc = new ProcessDoc(Grooves);
            loDoc.Activate(new CalcCircleCenterPitch());
            loDoc.Add(new InputRectangleScopeResult(loDoc.Frame, new RectangleD(-600, -100, 4200, 350)));
            CalcCircleCenterPitch loPitch = loDoc.Execute<CalcCircleCenterPitch>();

            Assert.Equal(1000.0, loPitch.ParameterList[E_ParameterType.AveragePitch].Actual, 1);
        }

        /// <summary>Four waves of amplitude 100 µm and period 1000 µm, sampled every 125 µm, so that each crossing of the X axis is a sample.</summary>
        [Fact]
        public void XAxisPitchOfAWaveSampledOnItsMeanLine()
        {
            ProcessDoc loDoc = new ProcessDoc(o => { for (int x = 0; x <= 4000; x += 125) o.Add(x, Math.Round(100.0 * Math.Sin(x * Math.PI / 500.0), 9)); });
            CalcXAxisPitch loPitch = loDoc.Run(new CalcXAxisPitch(), 0, 32);

            Assert.Equal(6.0, loPitch.ParameterList[E_ParameterType.SumPitch].Actual);
            Assert.Equal(500.0, loPitch.ParameterList[E_ParameterType.Width1].Actual, 6);
            Assert.Equal(200.0, loPitch.ParameterList[E_ParameterType.PP1].Actual, 6);
        }

        /// <summary>One period of a cosine from peak to peak: a single valley lies below the X axis, so only one pitch is found.</summary>
        [Fact]
        public void XAxisPitchOfASingleValleyFindsNoPitch()
        {
            ProcessDoc loDoc = new ProcessDoc(o => { for (int x = 0; x <= 1000; x += 50) o.Add(x, 100.0 * Math.Cos(x * Math.PI / 500.0)); });
            loDoc.Activate(new CalcXAxisPitch());
            loDoc.Range(0, 20);

            TimsErrorException loEx = Assert.Throws<TimsErrorException>(() => loDoc.Manager.ExecuteProcess(loDoc.Frame.ActiveController));
            Assert.Equal("E0130003", loEx.ErrorId);
        }

        /// <summary>The line-pitch condition (marked serializable) after a binary round trip: its condition holders are there again, with their defaults.</summary>
        [Fact]
        public void LinePitchConditionComesBackFromABinaryRoundTrip()
        {
            Assert.False(ElementTests.RoundTrip(new LinePitchCalcCond()).RecalcCondCheck(new LinePitchCalcCond()));
        }
    }
}
