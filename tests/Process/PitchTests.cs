using System;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputRectangleScope;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Pitch.CircleCenterPitch;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Xunit;

namespace ContAna.Tests.Process
{
    /// <summary>
    /// J39 pitch.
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
    }
}
