using System;
using System.Linq;
using System.Windows.Forms;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.ArrayElement.Ballscrew.BSCircle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.DistanceAndRatio;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Xunit;

namespace ContAna.Tests.Process
{
    /// <summary>
    /// Screw specials: distance and ratio, BS circle, the over-pin information panel.
    /// </summary>
    public class SpecialTests
    {
        [Fact]
        public void DistanceAndRatioFromTheCrossOfTwoLines()
        {
            ProcessDoc loDoc = new ProcessDoc();
            loDoc.Activate(new CalcDistanceAndRatio());
            loDoc.Range(0, 49);
            loDoc.Range(150, 199);
            loDoc.Point(199);
            loDoc.Point(49);
            CalcDistanceAndRatio loResult = loDoc.Execute<CalcDistanceAndRatio>();

            // Cross point (0, 0); A2 to (1890, 0); A1 from (490, 245) to the farther line z = 0.
            Assert.Equal(1890.0, loResult.ParameterList[E_ParameterType.DistanceA2].Actual, 3);
            Assert.Equal(245.0, loResult.ParameterList[E_ParameterType.DistanceA1].Actual, 3);
            Assert.Equal(1890.0 / 245.0, loResult.ParameterList[E_ParameterType.RatioOfDistance].Actual, 6);
        }
    
        [Fact]
        public void BSCircleExecuteTakesTheSecondRangeThenTheCircle()
        {
            // Gothic groove (µm): left flank on the circle centre (1050, 200), right flank on the circle centre (950, 200),
            // both radius 300, meeting at x = 1000. A ball of radius 100 rests on both with its centre at (1000, 200 - √37500).
            ProcessDoc loDoc = new ProcessDoc(Groove);
            CalcBSCircle loProcess = loDoc.Activate(new CalcBSCircle());
            loProcess.BSCircleRadiusCond.SampleCircleRadius = 100;
            int lnResults = loDoc.Manager.ContAnaProcessResultList.Count;
            loDoc.Range(5, 45);
            // The first Execute ends the left range; the right range follows.
            new MenuItemExecute().Execute(loDoc.Frame);
            Assert.Equal(lnResults, loDoc.Manager.ContAnaProcessResultList.Count);
            loDoc.Range(55, 95);
            CalcBSCircle loResult = loDoc.Execute<CalcBSCircle>();

            Assert.Equal(lnResults + 1, loDoc.Manager.ContAnaProcessResultList.Count);
            IRCircle2d loBall = ((CircleElement)loResult.CalcElementList[E_ContAnaProcessType.SampleCircle]).Coord1Circle;
            Assert.Equal(1000.0, loBall.CenterPoint.X, 3);
            Assert.Equal(200.0 - Math.Sqrt(37500.0), loBall.CenterPoint.Z, 3);
        }

        /// <summary>The over-pin information panel shows the whole sample-circle radius box inside the view its designer sizes.</summary>
        [Fact]
        public void OverPinRadiusBoxLiesInsideItsView()
        {
            using (Form loHost = new Form())
            {
                CtlOverPinCondView loView = new CtlOverPinCondView();
                loHost.Controls.Add(loView);
                loHost.Show();
                Control loRadius = loView.Controls.Find("ctlBSCircleRadiusCondview", false).Single();
                Control loBox = loRadius.Controls[0].Controls.OfType<MLangInputDouble>().Single();
                Assert.True(loBox.Parent.Left + loBox.Right <= loRadius.ClientSize.Width);
            }
        }

        private static void Groove(PointArray2dMaker oMaker)
        {
            double ldEnd = Math.Acos(-50.0 / 300.0);
            for (int i = 0; i < 50; i++)
            {
                double ldA = Math.PI + (2.0 * Math.PI - ldEnd - Math.PI) * i / 49.0;
                oMaker.Add(1050.0 + 300.0 * Math.Cos(ldA), 200.0 + 300.0 * Math.Sin(ldA));
            }
            for (int i = 0; i < 50; i++)
            {
                double ldA = ldEnd + Math.PI + (Math.PI - ldEnd) * (i + 1) / 50.0;
                oMaker.Add(950.0 + 300.0 * Math.Cos(ldA), 200.0 + 300.0 * Math.Sin(ldA));
            }
        }
    }
}
