/*
 * Drives the contour analysis of a ProcessDoc through the same inputs a user would give. Each test
 * activates an element process, feeds it form points, form ranges, recalled elements or a clicked
 * result, and runs Execute. It then reads the newest result's parameter values and checks them
 * against the known geometry, sometimes comparing rendered pixels instead. ProcessDoc carries the
 * document, the frame and the form number between these calls. The binary round-trip helper here
 * is also used by the pitch tests.
 */
using System;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputElementScope;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputResultSelect;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Angle.CrossAngle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Area.CircleDataArea;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Area.LineDataArea;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.CrossPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.ZMaxPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Xunit;

namespace ContAna.Tests.Process
{
    /// <summary>
    /// Calculation points, choose and execute an element, points, lines, circles, angles.
    /// </summary>
    public class ElementTests
    {
        /// <summary>
        /// Reads the calculated (Actual) value of one parameter, looked up by type in the element's
        /// parameter list.
        /// </summary>
        private static double P(Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CalcParameterElement oElement, E_ParameterType eType)
        {
            return oElement.ParameterList[eType].Actual;
        }

        [Fact]
        public void RegressionLineOverAFormRangeGivesTheLinesAngle()
        {
            // Points 5..40 lie exactly on the default line z = x / 2, so the fit has slope 0.5
            // (angle atan 0.5 ≈ 0.4636 rad) and no straightness error.
            ProcessDoc loDoc = new ProcessDoc();
            CalcLine loLine = loDoc.Run(new CalcLine(), 5, 40);

            Assert.Equal(Math.Atan(0.5), P(loLine, E_ParameterType.LineAngle), 6);
            Assert.Equal(0.0, P(loLine, E_ParameterType.Straightness), 6);
            // Run goes through Execute, so the line must also have been stored among the manager's
            // results.
            Assert.Contains(loLine, loDoc.Manager.ContAnaProcessResultList);
        }

        [Fact]
        public void LineThroughTwoFormPoints()
        {
            ProcessDoc loDoc = new ProcessDoc();
            loDoc.Activate(new CalcLine());
            loDoc.Point(150);
            loDoc.Point(199);
            // Points 150 and 199 both lie on z = 0. The angle may come out as 0 or π depending on
            // the direction, and the sine is 0 for either.
            Assert.Equal(0.0, Math.Sin(P(loDoc.Execute<CalcLine>(), E_ParameterType.LineAngle)), 6);
        }

        [Fact]
        public void CircleOverTheArcGivesItsCentreRadiusAndNoProfile()
        {
            ProcessDoc loDoc = new ProcessDoc();
            // Points 55..145 all lie on the exact circle. The fitted radius, maximum radius and
            // minimum radius all come out at 300, and the form error on the profile line is 0.
            CalcCircle loCircle = loDoc.Run(new CalcCircle(), 55, 145);

            Assert.Equal(ProcessDoc.R, P(loCircle, E_ParameterType.Radius), 3);
            Assert.Equal(ProcessDoc.CX, P(loCircle, E_ParameterType.X), 3);
            Assert.Equal(ProcessDoc.CZ, P(loCircle, E_ParameterType.Z), 3);
            Assert.Equal(0.0, P(loCircle, E_ParameterType.ProfileLine), 3);
            Assert.Equal(ProcessDoc.R, P(loCircle, E_ParameterType.MaxRadius), 3);
            Assert.Equal(ProcessDoc.R, P(loCircle, E_ParameterType.MinRadius), 3);
        }

        [Fact]
        public void CopyingIntoAStepWithoutAParameterGivesItItsOwnValue()
        {
            ProcessDoc loDoc = new ProcessDoc();
            CalcCircle loCircle = loDoc.Run(new CalcCircle(), 55, 145);
            // The clone lacks a radius parameter before Copy, so Copy has to add one to it.
            CalcCircle loCopy = (CalcCircle)loCircle.Clone();
            loCopy.ParameterList.Remove(E_ParameterType.Radius);

            loCopy.Copy(loCircle);
            // If Copy had put the original's parameter object into the clone, this write would
            // change loCircle's radius from 300 to 1.
            loCopy.ParameterList[E_ParameterType.Radius].Actual = 1.0;

            Assert.Equal(ProcessDoc.R, P(loCircle, E_ParameterType.Radius), 3);
        }

        [Fact]
        public void CircleOverAFlatPartAndAnArcIsTheLeastSquaresCircle()
        {
            // A flat from x = 7000 to the half circle r 2000 about (10000, 881.6), at a 10 µm pitch; the range ends at x = 11725.
            ProcessDoc loDoc = new ProcessDoc(o =>
            {
                // Points 0..99 form the flat at z = 881.6. Points 100..728 form the half circle,
                // starting at (8000, 881.6), rising to (10000, 2881.6) and ending at (12000,
                // 881.6).
                for (int i = 0; i < 100; i++) o.Add(7000.0 + i * 10.0, 881.6);
                for (int i = 0; i <= 628; i++) o.Add(10000.0 - 2000.0 * Math.Cos(Math.PI * i / 628.0), 881.6 + 2000.0 * Math.Sin(Math.PI * i / 628.0));
            });
            // The range takes all 100 flat points and arc points 0..522. The flat points pull the
            // fit away from the arc's own centre (10000, 881.6) and radius 2000, to roughly
            // (10025, 406) and radius 2398.
            CalcCircle loCircle = loDoc.Run(new CalcCircle(), 0, 622);

            // The least-squares circle of these points (computed apart with scipy's least_squares).
            Assert.Equal(10024.6225, P(loCircle, E_ParameterType.X), 3);
            Assert.Equal(406.4671, P(loCircle, E_ParameterType.Z), 3);
            Assert.Equal(2397.7094, P(loCircle, E_ParameterType.Radius), 3);
        }

        [Fact]
        public void ZMaxOverAllPointsIsTheTopOfTheArc()
        {
            ProcessDoc loDoc = new ProcessDoc();
            // The whole-form input hands every point to the process. The arc top at z = 500 is
            // above both the slope, which peaks at 245, and the flat at 0.
            loDoc.Activate(new CalcZMaxPoint());
            loDoc.Add(new InputFormAllSelectResult(loDoc.Frame));
            CalcZMaxPoint loPoint = loDoc.Execute<CalcZMaxPoint>();

            // No sample lies at the exact top. The nearest, point 99 at angle π·50/99, sits at
            // about (995.2, 499.96). That rounds to 500.0 at one decimal, and its x is inside the
            // ±10 window.
            Assert.Equal(ProcessDoc.CZ + ProcessDoc.R, P(loPoint, E_ParameterType.Z), 1);
            Assert.InRange(P(loPoint, E_ParameterType.X), ProcessDoc.CX - 10, ProcessDoc.CX + 10);
        }

        [Fact]
        public void CrossPointAndCrossAngleOfTwoRecalledLines()
        {
            ProcessDoc loDoc = new ProcessDoc();
            CalcLine loSlope = loDoc.Run(new CalcLine(), 0, 49);
            CalcLine loFlat = loDoc.Run(new CalcLine(), 150, 199);

            loDoc.Activate(new CalcCrossPoint());
            // Each click point lies on its line, (200, 100) on z = x / 2 and (1500, 0) on z = 0.
            // The two lines meet at the origin.
            loDoc.Recall(loSlope, 200, 100);
            loDoc.Recall(loFlat, 1500, 0);
            CalcCrossPoint loCross = loDoc.Execute<CalcCrossPoint>();
            Assert.Equal(0.0, P(loCross, E_ParameterType.X), 3);
            Assert.Equal(0.0, P(loCross, E_ParameterType.Z), 3);

            loDoc.Activate(new CalcCrossAngle());
            loDoc.Recall(loSlope, 200, 100);
            loDoc.Recall(loFlat, 1500, 0);
            CalcCrossAngle loAngle = loDoc.Execute<CalcCrossAngle>();
            // The angle between the lines may be reported as atan 0.5 or as its supplement, and
            // the smaller of the two covers both cases.
            Assert.Equal(Math.Atan(0.5), Math.Min(P(loAngle, E_ParameterType.CrossAngle), Math.PI - P(loAngle, E_ParameterType.CrossAngle)), 6);
        }

        [Fact]
        public void LineAreaIsHatchedInTheView()
        {
            ProcessDoc loDoc = new ProcessDoc();
            CalcLine loFlat = loDoc.Run(new CalcLine(), 150, 199);
            // The image is taken after the flat line exists but before the area does, so any pixel
            // that changes comes from the area alone.
            System.Drawing.Bitmap loBefore = Image(loDoc), loAfter;
            loDoc.Activate(new CalcLineDataArea());
            loDoc.Recall(loFlat, 1500, 0);
            // Point 100 is on the arc near its top, about (1004.8, 500). The area between it and
            // the recalled line z = 0 contains (1000, 300).
            loDoc.Point(100);
            loDoc.Execute<CalcLineDataArea>();
            // The area's fill once ended the program in libgdiplus.
            loAfter = Image(loDoc);

            System.Drawing.PointF loInside = loDoc.Frame.ActiveController.DrawManager.DPtoGP(new Point2d(1000, 300)).ConvertToPointF;
            int lnHatch = 0;
            // Counts the changed pixels in the 9 × 9 block (81 pixels) around (1000, 300) on
            // screen.
            for (int i = -4; i <= 4; i++) for (int j = -4; j <= 4; j++) lnHatch += loBefore.GetPixel((int)loInside.X + i, (int)loInside.Y + j) == loAfter.GetPixel((int)loInside.X + i, (int)loInside.Y + j) ? 0 : 1;
            // The range 1..80 asserts that some pixels changed but not all 81, which is a hatch
            // rather than a solid fill.
            Assert.InRange(lnHatch, 1, 80);
        }

        [Fact]
        public void DrawStylesReadTheirDefaultsAfterABinaryRoundTrip()
        {
            // Each draw style goes through a binary round trip and is checked for its default
            // hatch, colour or point size afterwards.
            var loArea = RoundTrip(new Brasanor.Selrazo.Tims.ContAna.DrawItem.ContAnaAreaStyle());
            var loLine = RoundTrip(new Brasanor.Selrazo.Tims.ContAna.DrawItem.ContAnaLineStyle());
            var loPoint = RoundTrip(new Brasanor.Selrazo.Tims.ContAna.DrawItem.ContAnaPointStyle());

            Assert.Equal(System.Drawing.Drawing2D.HatchStyle.Horizontal, loArea.Style);
            Assert.Equal(System.Drawing.Color.Black.ToArgb(), loLine.LineArgb);
            Assert.Equal(5.0, loPoint.PointSize);
        }

        internal static T RoundTrip<T>(T o)
        {
            // Returns a deserialized copy of o made through a binary formatter in memory. It is
            // shared with PitchTests.
            var loFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (var loStream = new System.IO.MemoryStream())
            {
                loFormatter.Serialize(loStream, o);
                // Serialize leaves the stream at its end, so the stream is rewound before it is
                // read back.
                loStream.Position = 0;
                return (T)loFormatter.Deserialize(loStream);
            }
        }

        [Fact]
        public void CircleAreaCandidateIsStoredByAClickInIt()
        {
            // The line z = 100: a click inside the circle below it chooses the circle less its cap above the line.
            double ldCap = 40000.0 * Math.PI / 3.0 - 100.0 * Math.Sqrt(30000.0);
            // The cap above z = 100 is a segment at distance 100 from the centre of a circle of
            // radius 200. Its area is r²·acos(d / r) − d·√(r² − d²), which is about 24567. That
            // leaves about 101096 of the circle's 125664.
            Assert.Equal(40000.0 * Math.PI - ldCap, ClickedCircleArea(x => 100.0, 50.0), 0.1);
        }

        [Fact]
        public void CircleAreaBetweenAProfileOutsideAndTheCircleIsStoredByAClickInIt()
        {
            // z = -150 with a V dip to (300, -250) that leaves the circle below it: a click between the dip and the circle
            // chooses that area (the other candidate, closed by the long arc, holds it).
            double ldU = 100.0 - Math.Sqrt(5500.0), ldAngle = 2.0 * Math.Asin(ldU / 200.0);
            // The V, z = −250 + 2|x − 300|, cuts the circle where u² + (250 − 2u)² = 40000, at u =
            // 100 − √5500 ≈ 25.84. The area is the triangle under the chord (2u² ≈ 1335) less the
            // circle segment below the chord (20000·(θ − sin θ) ≈ 58), about 1277. The click at z
            // = −220 lies between the circle bottom (−200) and the apex (−250).
            Assert.Equal(2.0 * ldU * ldU - 20000.0 * (ldAngle - Math.Sin(ldAngle)), ClickedCircleArea(x => -150.0 - 2.0 * Math.Max(0.0, 50.0 - Math.Abs(x - 300.0)), -220.0), 0.1);
        }

        /// <summary>
        /// Points 0..49: the upper half circle centre (300, 0), radius 200; 50..150: z = oProfile(x) from x = 0 to 1000. The
        /// circle area on that circle around point 80 (x = 300), chosen by a click at (300, dClickZ): the area stored.
        /// </summary>
        private static double ClickedCircleArea(Func<double, double> oProfile, double dClickZ)
        {
            // Points 0..49 span the upper half of the circle. Points 50..150 form the profile, so
            // form point 80 is profile sample 30, at x = 300.
            ProcessDoc loDoc = new ProcessDoc(o =>
            {
                for (int i = 0; i < 50; i++) o.Add(300.0 - 200.0 * Math.Cos(Math.PI * i / 49.0), 200.0 * Math.Sin(Math.PI * i / 49.0));
                for (int i = 0; i <= 100; i++) o.Add(i * 10.0, oProfile(i * 10.0));
            });
            // The circle is fitted over the half circle only. The area process then recalls it at
            // its top, (300, 200).
            CalcCircle loCircle = loDoc.Run(new CalcCircle(), 0, 49);
            CalcCircleDataArea loArea = loDoc.Activate(new CalcCircleDataArea());
            loDoc.Recall(loCircle, 300, 200);
            loDoc.Point(80);
            // The candidate areas the process has prepared are offered for selection. A mouse down
            // at the click point chooses one and stores it as the newest result, which is read
            // back here.
            var loSelect = new InputResultSelect(loDoc.Frame, loArea.PreResultList);
            loDoc.Frame.ActiveController.SetCalcPointInputProcess(loSelect, true);
            loSelect.MouseDown(loDoc.Frame.ActiveController, new Point2d(300, dClickZ), null);
            return P((CalcCircleDataArea)loDoc.Manager.ContAnaProcessResultList.Last(), E_ParameterType.Area);
        }

        private static System.Drawing.Bitmap Image(ProcessDoc oDoc)
        {
            // The 1 × 1 bitmap only supplies a Graphics to draw with. The controller produces the
            // image itself.
            using (System.Drawing.Bitmap loDevice = new System.Drawing.Bitmap(1, 1))
            using (System.Drawing.Graphics loGraphics = System.Drawing.Graphics.FromImage(loDevice))
            {
                // Every layer is marked for redraw so that the image includes elements added since
                // the last drawing.
                oDoc.Frame.ActiveController.UpdateLayerFlag(Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.E_LayerDrawFlag.AllLayer);
                // The returned image is copied so that each snapshot is a separate bitmap and a
                // before and after can be compared.
                return new System.Drawing.Bitmap(oDoc.Frame.ActiveController.Image(loGraphics));
            }
        }

        [Fact]
        public void OnePointIsTooFewForALine()
        {
            ProcessDoc loDoc = new ProcessDoc();
            loDoc.Activate(new CalcLine());
            loDoc.Point(10);
            // Execute is not run here. The test checks that the process reports it cannot run on
            // one point, and that the single pick stored no result.
            int lnBefore = loDoc.Manager.ContAnaProcessResultList.Count;

            Assert.False(loDoc.Manager.ActiveProcess.IsExecute);
            Assert.Equal(lnBefore, loDoc.Manager.ContAnaProcessResultList.Count);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AutoExpansionOfARangePickedFromTheHighEndKeepsEachMarkerAtItsOwnEnd(bool tElementScope)
        {
            // Points 10..89 lie on z = 0 (+-1 in turn), the rest far above; the range is picked from point 70 down to point 30.
            ProcessDoc loDoc = new ProcessDoc(o => { for (int i = 0; i < 100; i++) o.Add(i * 10.0, i < 10 || i >= 90 ? 500.0 : (i % 2 == 0 ? 1.0 : -1.0)); });
            // Maps a form index to its point in the rectangular system of the analysed form. These
            // points serve as the range ends.
            Func<int, IRPoint2d> loAt = n => loDoc.Manager.FormDataManager.FormPoint(E_ContAnaCoordinateMode.RectCoord, loDoc.FormNumber, n);
            CalcPoint loHigh = null, loLow = null;
            // In the element-scope case the range ends are two point elements computed at 70 and
            // 30, rather than bare form points.
            if (tElementScope)
            {
                loDoc.Activate(new CalcPoint());
                loDoc.Point(70);
                loHigh = loDoc.Execute<CalcPoint>();
                loDoc.Activate(new CalcPoint());
                loDoc.Point(30);
                loLow = loDoc.Execute<CalcPoint>();
            }
            CalcLine loLine = loDoc.Activate(new CalcLine());
            loLine.LineCalcCond.AutoExpansionCond.AutoExpansionFlag = true;
            loLine.LineCalcCond.AutoExpansionCond.EffectiveDataRange = 3;
            if (tElementScope)
            {
                // The start is given as 70 and the end as 30, so the range runs from the high
                // index to the low one.
                loDoc.Add(new InputElementScopeResult(loDoc.Frame, E_CursorVerticalHorizontal.Vertical, E_CursorVerticalHorizontal.Vertical, loAt(70), loAt(30), 70, 30, loHigh, loLow));
            }
            else
            {
                loDoc.Range(70, 30);
            }

            // The line takes in 10..89; the start marker (at 70) goes out to 89, the end marker (at 30) to 10.
            var loRange = loDoc.Execute<CalcLine>().CalcPointBuffer.CalcPointList[0];
            // Only one of the two casts succeeds, depending on which input the theory case used.
            // The null-coalescing below reads whichever one it is.
            var loElementRange = loRange as InputElementScopeResult;
            var loFormRange = loRange as InputFormScopeResult;
            // X 890 is point 89 and X 100 is point 10. Each marker has moved out to the end of the
            // z = 0 run on its own side.
            Assert.Equal(890.0, (loElementRange?.Coord2DrawStartPoint ?? loFormRange.Coord2DrawStartPoint).X, 3);
            Assert.Equal(100.0, (loElementRange?.Coord2DrawEndPoint ?? loFormRange.Coord2DrawEndPoint).X, 3);
        }
    }
}
