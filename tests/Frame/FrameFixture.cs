using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputArbitraryPoint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Point.Point;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.File.FormDataReader;
using Brasanor.Selrazo.Tims.SystemController;
using System;
using System.Collections.Generic;

namespace ContAna.Tests.Frame
{
    /// <summary>
    /// A document with one contour analysis frame, built the way the program does it.
    /// </summary>
    public class FrameFixture
    {
        public DocumentControl Doc;
        public FrameContAna Frame;

        /// <summary>The profile is flat up to its middle, then rises by dSlope a point.</summary>
        public FrameFixture(double dSlope = 0.1)
        {
            Doc = TestData.StartHost();
            MeasureDataContAna loMeas = new MeasureDataContAna();
            PointArray2dMaker loMaker = new PointArray2dMaker();
            for (int n = 0; n <= 100; n++) loMaker.Add(n * 0.1, n < 50 ? 0.0 : (n - 50) * dSlope);
            loMeas.MeasureData.Point2d = loMaker.PointsArray();
            Doc.AddFormData(TestData.OpenCud(loMeas));
            new MenuItemCreateFileContAna(false).GetCommand(Doc);
            Frame = Doc.Document.FrameList.OfType<FrameContAna>().First();
            Frame.OperationControl();
        }

        /// <summary>Runs a point element on an arbitrary point, as the process page, the input panel and its execute button do; returns the result.</summary>
        public BaseContAnaProcess AddPoint(double dX, double dZ)
        {
            Frame.ContAnaManager.MakeActiveProcess(Frame.DisplayMode, new CalcPoint());
            ((BaseContAnaProcess)Frame.ContAnaManager.ActiveProcess).DisplayCondFrmElementCond.DisplayCondFlag = false;
            Frame.ContAnaManager.CalcPointAdd(new InputArbitraryPointResult(Frame, new Point2d(dX, dZ)));
            Frame.ContAnaManager.ExecuteProcess(Frame.ActiveController);
            return Frame.ContAnaManager.ContAnaProcessResultList.Last();
        }
    }
}
