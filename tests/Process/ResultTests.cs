/*
 * Checks distances, numeric operations and coordinate-origin control on a ProcessDoc. Elements are
 * first computed from form ranges and then either recalled or picked by parameter into a later
 * process. The expected values follow from the default geometry: the line z = x / 2, the arc of
 * radius 300 about (1000, 200), and the flat z = 0. Some tests render the display and count
 * coloured or dark pixels to check what is drawn.
 */
using System;
using System.Drawing;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel.MenuItem.DimensionLineChangeDisplay;
using Brasanor.Selrazo.Tims.Drawing;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputParameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CoordinateControl.OriginPointSettings;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.VirtualCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Distance.DistanceCenter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Operation.PlusOperation;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Xunit;

namespace ContAna.Tests.Process
{
    /// <summary>
    /// Distances, numeric operations, coordinate-system control.
    /// </summary>
    public class ResultTests
    {
        /// <summary>
        /// Reads the calculated (Actual) value of one parameter of an element, looked up by type.
        /// </summary>
        private static double P(CalcParameterElement oElement, E_ParameterType eType)
        {
            return oElement.ParameterList[eType].Actual;
        }

        [Fact]
        public void CentringDistanceFromTheCircleToTheFlatLine()
        {
            ProcessDoc loDoc = new ProcessDoc();
            CalcCircle loCircle = loDoc.Run(new CalcCircle(), 55, 145);
            CalcLine loFlat = loDoc.Run(new CalcLine(), 150, 199);

            loDoc.Activate(new CalcDistanceCenter());
            // The circle is recalled at its top, (1000, 500). The flat line is recalled at one of
            // its own points.
            loDoc.Recall(loCircle, ProcessDoc.CX, ProcessDoc.CZ + ProcessDoc.R);
            loDoc.Recall(loFlat, 1500, 0);
            // The distance from the circle centre (1000, 200) to the line z = 0 is its z, 200.
            Assert.Equal(ProcessDoc.CZ, P(loDoc.Execute<CalcDistanceCenter>(), E_ParameterType.Len), 3);
        }

        [Fact]
        public void PlusAddsTwoPickedParameters()
        {
            ProcessDoc loDoc = new ProcessDoc();
            CalcCircle loCircle = loDoc.Run(new CalcCircle(), 55, 145);

            loDoc.Activate(new CalcPlusOperation());
            // Each pick names the element and one parameter object of it, here the radius and then
            // the centre x.
            loDoc.Manager.CalcPointAdd(new InputParameterResult(loDoc.Frame, loCircle, loCircle.ParameterList[E_ParameterType.Radius]));
            loDoc.Manager.CalcPointAdd(new InputParameterResult(loDoc.Frame, loCircle, loCircle.ParameterList[E_ParameterType.X]));
            // Operations work on the values as shown (mm).
            Assert.Equal((ProcessDoc.R + ProcessDoc.CX) / 1000.0, P(loDoc.Execute<CalcPlusOperation>(), E_ParameterType.OperationResult), 6);
        }

        /// <summary>An operation of an old document on a circle without a profile-line parameter (a virtual circle): the version update leaves its pick on the parameter it named.</summary>
        [Fact]
        public void VersionUpdateKeepsAnOperationsPickOnACircleWithoutProfileLine()
        {
            // The virtual circle is built from the recalled fitted circle. Per the test's summary,
            // it has no profile-line parameter.
            ProcessDoc loDoc = new ProcessDoc();
            CalcCircle loCircle = loDoc.Run(new CalcCircle(), 55, 145);
            loDoc.Activate(new CalcVirtualCircle());
            loDoc.Recall(loCircle, ProcessDoc.CX, ProcessDoc.CZ + ProcessDoc.R);
            CalcVirtualCircle loVirtual = loDoc.Execute<CalcVirtualCircle>();

            loDoc.Activate(new CalcPlusOperation());
            loDoc.Manager.CalcPointAdd(new InputParameterResult(loDoc.Frame, loVirtual, loVirtual.ParameterList[E_ParameterType.X]));
            // The same X parameter is picked twice, so both picks point at one parameter object.
            loDoc.Manager.CalcPointAdd(new InputParameterResult(loDoc.Frame, loVirtual, loVirtual.ParameterList[E_ParameterType.X]));
            CalcPlusOperation loPlus = loDoc.Execute<CalcPlusOperation>();
            // SerializePreProcess runs before UpdateVersion, in the order a save and reload would
            // take.
            loPlus.SerializePreProcess();

            loPlus.UpdateVersion(new VersionInfo("1.0"));
            // Assert.Same requires the very parameter object and not just an equal value.
            Assert.Same(loVirtual.ParameterList[E_ParameterType.X], ((InputParameterResult)loPlus.CalcPointBuffer.CalcPointList[0]).SelectParameter);
        }

        [Fact]
        public void DiameterDimensionLineDrawsNothingLeftOfItsCircle()
        {
            ProcessDoc loDoc = new ProcessDoc();
            CalcCircle loCircle = loDoc.Run(new CalcCircle(), 55, 145);
            // The index of the diameter among the circle's result parameters tells the
            // dimension-line command which dimension to show.
            int lnDiameter = loCircle.ResultParameterList.FindIndex(o => o.Symbol == "Res_Diameter");
            new MenuItemDimensionLineChangeDisplay().GetCommand(loDoc.Frame, loCircle, lnDiameter);

            DisplayController loCtl = loDoc.Frame.ActiveController;
            using (Bitmap loCanvas = new Bitmap(1, 1))
            using (Graphics loGraphics = Graphics.FromImage(loCanvas))
            using (Bitmap loImage = new Bitmap(loCtl.Image(loGraphics)))
            {
                // The line goes out from the circle at 45 degrees up right; left of the circle there is only the profile (black).
                var loLeft = loCtl.DrawManager.DPtoGP(new PointD(ProcessDoc.CX - ProcessDoc.R - 50.0, 0.0));
                // Scans every row of the drawing area, from its left edge up to the screen x of
                // 650, which is 50 µm left of the circle's leftmost point at 700.
                int lnBlue = 0;
                for (int x = loCtl.DrawManager.ActiveBounds.Left; x < loLeft.X; x++)
                {
                    for (int y = loCtl.DrawManager.ActiveBounds.Top; y < loCtl.DrawManager.ActiveBounds.Bottom; y++)
                    {
                        Color loPixel = loImage.GetPixel(x, y);
                        // A pixel counts as blue when its blue channel is above 150 and its red is
                        // below 100. Black profile pixels fail the blue test.
                        lnBlue += loPixel.B > 150 && loPixel.R < 100 ? 1 : 0;
                    }
                }
                Assert.Equal(0, lnBlue);
            }
        }

        /// <summary>A document whose origin is set on form point 49 (490, 245), after oBefore has run on it.</summary>
        private static ProcessDoc OriginOnPoint49(Action<ProcessDoc> oBefore = null)
        {
            // oBefore runs before the origin is set, so elements it makes were calculated in the
            // old system.
            ProcessDoc loDoc = new ProcessDoc();
            oBefore?.Invoke(loDoc);
            loDoc.Activate(new CalcOriginPointSettings());
            loDoc.Point(49);
            // Only the execution matters here, so the result is taken as the base process type.
            loDoc.Execute<BaseContAnaProcess>();
            return loDoc;
        }

        [Fact]
        public void OriginOnAFormPointShiftsLaterResults()
        {
            ProcessDoc loDoc = OriginOnPoint49();

            loDoc.Activate(new CalcPoint());
            loDoc.Point(199);
            CalcPoint loPoint = loDoc.Execute<CalcPoint>();
            // Point 199 at (1890, 0) less the origin (490, 245) gives (1400, −245).
            Assert.Equal(1890.0 - 490.0, P(loPoint, E_ParameterType.X), 3);
            Assert.Equal(-245.0, P(loPoint, E_ParameterType.Z), 3);
        }

        [Fact]
        public void AfterAnOriginIsSetALinesCalcPointsAreDrawnOnItsFormPoints()
        {
            CalcLine loFlat = null;
            OriginOnPoint49(o => loFlat = o.Run(new CalcLine(), 150, 199));

            // The square and triangle of the line's range, as drawn: form points 150 and 199 in the new system.
            var loRange = (InputFormScopeResult)loFlat.CalcPointBuffer.CalcPointList[0];
            // Form point 150 (1400, 0) becomes (910, −245) and point 199 (1890, 0) becomes (1400,
            // −245), even though the line was computed before the origin moved.
            Assert.Equal(1400.0 - 490.0, loRange.Coord2DrawStartPoint.X, 3);
            Assert.Equal(-245.0, loRange.Coord2DrawEndPoint.Z, 3);
        }

        [Fact]
        public void AfterAnOriginIsSetTheProfileIsDrawnThroughItsFormPoints()
        {
            ProcessDoc loDoc = OriginOnPoint49();

            DisplayController loCtl = loDoc.Frame.ActiveController;
            using (Bitmap loCanvas = new Bitmap(1, 1))
            using (Graphics loGraphics = Graphics.FromImage(loCanvas))
            using (Bitmap loImage = new Bitmap(loCtl.Image(loGraphics)))
            {
                // Points 60, 99 and 140 are spread along the arc: left of the top, near the top
                // and right of it.
                foreach (int n in new[] { 60, 99, 140 })
                {
                    // The point as the elements take it (in the new system), and the dark pixels of the profile about it.
                    var loAt = loCtl.DrawManager.DPtoGP(loDoc.Manager.FormDataManager.FormPoint(E_ContAnaCoordinateMode.RectCoord, loDoc.FormNumber, n));
                    int lnDark = 0;
                    for (int x = -2; x <= 2; x++)
                    {
                        for (int y = -2; y <= 2; y++)
                        {
                            // Counts pixels with brightness below 0.3 in the 5 × 5 block around
                            // the point's screen position. At least one such dark pixel means the
                            // profile is drawn through it.
                            lnDark += loImage.GetPixel((int)loAt.X + x, (int)loAt.Y + y).GetBrightness() < 0.3f ? 1 : 0;
                        }
                    }
                    Assert.True(lnDark > 0, "no profile at form point " + n);
                }
            }
        }
    }
}
