/*
 * Makes polar data from a circular arc and checks the results both in numbers and on screen.
 * ArcDoc builds the arc, and Scope turns a point range of form 1 into a scope input. PolarView
 * makes automatic polar data and switches the frame to polar display. The tests combine these
 * helpers with FormDoc.Activate and Execute. Polar points carry the angle in radians in X and the
 * radius in Z, which the assertions rely on. Processes that need a picked centre get it before the
 * scope.
 */
using System;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar.CreatePolarAutomatic;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar.TransferPolar;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreatePolar.CreatePolarDetail;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.PolarPoint.RMaxPointAR;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormProcess.PolarDevelop;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputArbitraryPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ProcessFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame.PolarCoord.Polarity;
using Brasanor.Selrazo.Tims.Drawing;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>Polar development and polar data made from a circular profile.</summary>
    public class PolarTests
    {
        /// <summary>41 points of a circle of radius 200 µm around (100, -50), from 150° down to 30°.</summary>
        internal static FormDoc ArcDoc()
        {
            return new FormDoc(Enumerable.Range(0, 41).Select(i =>
            {
                // Angles step down 3° per point, so index 0 is 150°, index 20 is 90° and index 40
                // is 30°.
                double ldA = (150.0 - i * 3.0) * Math.PI / 180.0;
                return (IRPoint2d)new Point2d(100.0 + 200.0 * Math.Cos(ldA), -50.0 + 200.0 * Math.Sin(ldA));
            }));
        }

        internal static InputFormScopeResult Scope(FormDoc oDoc, int nStart, int nEnd)
        {
            // The endpoints are taken from form 1's points in rectangular mode, so the scope
            // starts and ends on real profile points.
            var loPoints = oDoc.Manager.FormDataManager.FormPointList(Brasanor.Selrazo.Tims.ContAna.E_ContAnaCoordinateMode.RectCoord, 1);
            // Both cursors are vertical, and the point indices are passed along with the points.
            return new InputFormScopeResult(oDoc.Frame, E_CursorVerticalHorizontal.Vertical, E_CursorVerticalHorizontal.Vertical, loPoints[nStart], loPoints[nEnd], nStart, nEnd) { FormNumber = 1 };
        }

        /// <summary>The arc's automatic polar data shown in polar mode.</summary>
        private static FormDoc PolarView()
        {
            var loDoc = ArcDoc();
            loDoc.Activate(new CalcCreatePolarAutomatic()).AddCalcPoint(Scope(loDoc, 0, 40));
            loDoc.Execute<CalcCreatePolarAutomatic>();
            // The display is switched to polar only after the polar data exist.
            new CommandChangeDisplayMode(loDoc.Frame, E_ContAnaCoordinateMode.PolarCoord).Execute();
            return loDoc;
        }

        [Fact]
        public void AutomaticPolarDataTakesTheFittedCircleCentreAsOrigin()
        {
            var loDoc = ArcDoc();
            loDoc.Activate(new CalcCreatePolarAutomatic()).AddCalcPoint(Scope(loDoc, 0, 40));
            var loInfo = loDoc.Execute<CalcCreatePolarAutomatic>().ResultPolarCoordinateInfo;

            // The points lie exactly on the circle, so the fitted centre must be (100, -50) to 6
            // places.
            Assert.Equal(100.0, loInfo.OriginPoint.X, 6);
            Assert.Equal(-50.0, loInfo.OriginPoint.Z, 6);
            Assert.Equal(41, loInfo.Points.Length());
            // X is the angle in radians and Z the radius: 150° first, 30° last, and a radius of
            // 200 throughout.
            Assert.Equal(150.0 * Math.PI / 180.0, loInfo.Points[0].X, 6);
            Assert.Equal(30.0 * Math.PI / 180.0, loInfo.Points[40].X, 6);
            Assert.All(Enumerable.Range(0, 41), i => Assert.Equal(200.0, loInfo.Points[i].Z, 6));
        }

        [Fact]
        public void TransferToPolarMakesANewPolarFormAroundThePickedCentre()
        {
            var loDoc = ArcDoc();
            var loProcess = loDoc.Activate(new CalcTransferPolar());
            // The centre is picked as an arbitrary point, and the scope of all 41 points follows
            // it.
            loProcess.AddCalcPoint(new InputArbitraryPointResult(loDoc.Frame, new Point2d(100.0, -50.0)) { FormNumber = 1 });
            loProcess.AddCalcPoint(Scope(loDoc, 0, 40));
            loProcess = loDoc.Execute<CalcTransferPolar>();

            // The result must be a ProcessDataPolar that has been added to the document's form
            // data list.
            Assert.IsType<ProcessDataPolar>(loProcess.ResultFormDataContAna);
            Assert.Contains(loProcess.ResultFormDataContAna, loDoc.Doc.Document.FormDataList);
            Assert.Equal(41, loProcess.ResultPolarCoordinateInfo.Points.Length());
            Assert.All(Enumerable.Range(0, 41), i => Assert.Equal(200.0, loProcess.ResultPolarCoordinateInfo.Points[i].Z, 6));
        }

        [Fact]
        public void RMaxInPolarModeGivesTheLargestRadiusAndTheSpread()
        {
            var loDoc = new FormDoc(Enumerable.Range(0, 41).Select(i =>
            {
                // Point 20 sits at 90° and is pushed out by 5 µm. So R max is 205 at angle π/2,
                // and the spread is 205 − 200 = 5.
                double ldA = (150.0 - i * 3.0) * Math.PI / 180.0, ldR = 200.0 + (i == 20 ? 5.0 : 0.0);
                return (IRPoint2d)new Point2d(100.0 + ldR * Math.Cos(ldA), -50.0 + ldR * Math.Sin(ldA));
            }));
            loDoc.Activate(new CalcCreatePolarDetail()).AddCalcPoint(new InputArbitraryPointResult(loDoc.Frame, new Point2d(100.0, -50.0)) { FormNumber = 1 });
            loDoc.Manager.ActiveProcess.AddCalcPoint(Scope(loDoc, 0, 40));
            loDoc.Execute<CalcCreatePolarDetail>();

            // The R max process runs in polar coordinate mode over all 41 points.
            loDoc.Activate(new CalcRMaxPointAR(), E_ContAnaCoordinateMode.PolarCoord).AddCalcPoint(Scope(loDoc, 0, 40));
            var loProcess = loDoc.Execute<CalcRMaxPointAR>();
            Assert.Equal(205.0, loProcess.ParameterList[E_ParameterType.PolarR].Actual, 6);
            Assert.Equal(Math.PI / 2.0, loProcess.ParameterList[E_ParameterType.PolarA].Actual, 6);
            Assert.Equal(5.0, loProcess.ParameterList[E_ParameterType.PolarPP].Actual, 6);
        }

        [Fact]
        public void PolarViewTakesADegreeAsAMillimetreOfScreenAtItsZoom()
        {
            var loDoc = PolarView();

            // The grid pitch and the zoom value shown are worked out so (PolarCoordController.UpdateDataDispZoomVal).
            var loView = loDoc.Frame.ActiveController.DrawManager;
            // The screen x distance between 30° and 150° at radius 200, a span of 120°.
            double ldPixels = loView.DPtoGP(new PointD(Math.PI / 6.0, 200.0)).X - loView.DPtoGP(new PointD(150.0 * Math.PI / 180.0, 200.0)).X;
            // At one mm of screen per degree times the zoom, 120° takes XDataZoom × 120 mm. The
            // factor 96 / 25.4 converts mm to pixels at 96 dpi.
            Assert.Equal(loView.XDataZoom * 120.0 * 96.0 / 25.4, Math.Abs(ldPixels), 3);
        }

        [Fact]
        public void PolarityTurnsTheAxesOverTheAreaShown()
        {
            var loDoc = PolarView();
            var loController = (PolarCoordController)loDoc.Frame.ActiveController;
            RectangleD loShown = loController.DrawManager.CurrentViewArea;

            // Switching polarity to RMinusAMinus turns the axes over, and the centre of the shown
            // area must stay where it was.
            new CommandChangePolarity(loController, PolarCoordController.E_Polarity.RMinusAMinus).Execute();
            RectangleD loTurned = loController.DrawManager.CurrentViewArea;
            Assert.Equal(loShown.X + loShown.Width / 2.0, loTurned.X + loTurned.Width / 2.0, 6);
            Assert.Equal(loShown.Y + loShown.Height / 2.0, loTurned.Y + loTurned.Height / 2.0, 6);
        }

        [Fact]
        public void PolarDevelopmentUnrollsTheArcIntoArcLengthAndRadius()
        {
            var loDoc = ArcDoc();
            var loProcess = loDoc.Activate(new CalcPolarDevelop());
            loProcess.PolarDevelopCond.DrawCenterPoint = false;
            loProcess.AddCalcPoint(Scope(loDoc, 0, 40));
            var loPoints = loDoc.Execute<CalcPolarDevelop>().ResultFormDataContAna.MeasureData.Point2d;

            Assert.Equal(41, loPoints.Length());
            // X is the arc length, the angle times the radius: 150° gives 2.618 × 200 ≈ 523.6 and
            // 30° gives ≈ 104.7. Z keeps the radius of 200.
            Assert.Equal(150.0 * Math.PI / 180.0 * 200.0, loPoints[0].X, 4);
            Assert.Equal(30.0 * Math.PI / 180.0 * 200.0, loPoints[40].X, 4);
            Assert.All(Enumerable.Range(0, 41), i => Assert.Equal(200.0, loPoints[i].Z, 6));
        }

        /// <summary>With the arc's polar data made (polar mode active), a second form is linked and so becomes the
        /// rectangular selection: a rectangular point is read from that form, not from the polar selection.</summary>
        [Fact]
        public void ARectangularPointComesFromTheRectangularSelectionWhilePolarModeIsActive()
        {
            var loDoc = ArcDoc();
            loDoc.Activate(new CalcCreatePolarAutomatic()).AddCalcPoint(Scope(loDoc, 0, 40));
            loDoc.Execute<CalcCreatePolarAutomatic>();
            // After the polar data are made, a second form of 11 points on z = 0, from x = 0 to
            // 100, is opened and linked.
            var loImport = new ImportData { ReaderName = "test" };
            loImport.MeasureData.Point2d = new PointArray2d(Enumerable.Range(0, 11).Select(i => (IRPoint2d)new Point2d(i * 10.0, 0.0)));
            var loSecond = TestData.OpenCud(loImport);
            loDoc.Doc.AddFormData(loSecond);
            loDoc.Manager.FormDataManager.AddFormParentDataLink(loSecond);

            // Index 10 of the rectangular selection is (100, 0), the second form's last point; the
            // arc's point 10, at 120°, would instead be (0, ≈123.2).
            IRPoint2d loPoint = loDoc.Manager.FormDataManager.SelectFormPoint(E_ContAnaCoordinateMode.RectCoord, 10);
            Assert.Equal(100.0, loPoint.X, 6);
            Assert.Equal(0.0, loPoint.Z, 6);
        }
    }
}
