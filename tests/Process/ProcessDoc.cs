using System;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.Document.File.FormDataReader;
using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.Elements;
using System.Collections.Generic;

namespace ContAna.Tests.Process
{
    /// <summary>
    /// A document with known measured geometry, opened as the program opens a .cud file, and its contour analysis.
    /// Points (µm): 0..49 the line z = x / 2 (x = 0..490); 50..149 the upper half circle centre (1000, 200), radius 300,
    /// from (700, 200) to (1300, 200); 150..199 the line z = 0 (x = 1400..1890).
    /// </summary>
    public sealed class ProcessDoc
    {
        public const double CX = 1000, CZ = 200, R = 300;
        public readonly DocumentControl Doc;
        public readonly ContAnaManager Manager;
        public readonly FrameContAna Frame;

        public ProcessDoc()
        {
            TestData.System.LoadSystem();
            SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.ContAna, TestData.System);
            if (!SystemControl.AnalysisSystemTable.IsAnalysisSystem(E_AnalysisSystemType.Cpu)) SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.Cpu, new CpuSystem());
            Doc = new DocumentControl();
            DocumentManager.ActiveDocument = Doc;
            MeasureDataContAna loMeas = new MeasureDataContAna();
            PointArray2dMaker loMaker = new PointArray2dMaker();
            for (int i = 0; i < 50; i++) loMaker.Add(i * 10.0, i * 5.0);
            for (int i = 0; i < 100; i++)
            {
                double ldA = Math.PI * (1.0 - i / 99.0);
                loMaker.Add(CX + R * Math.Cos(ldA), CZ + R * Math.Sin(ldA));
            }
            for (int i = 0; i < 50; i++) loMaker.Add(1400.0 + i * 10.0, 0.0);
            loMeas.MeasureData.Point2d = loMaker.PointsArray();
            string lsFile = TestData.NewFile("cud");
            new CrdWriter().Write(lsFile, loMeas);
            Doc.AddFormData(TestData.System.FormDataReader().OfType<CrdReader>().Single().Read(lsFile));
            new MenuItemCreateFileContAna(false).GetCommand(Doc).Execute();
            Frame = Doc.Document.FrameList.OfType<FrameContAna>().Last();
            Manager = Frame.ContAnaManager;
        }

        /// <summary>Makes oProcess the active process as a click on the page list does.</summary>
        public T Activate<T>(T oProcess) where T : BaseContAnaProcess
        {
            Manager.MakeActiveProcess(Frame.DisplayMode, oProcess);
            // The user's setting "show the condition dialog on execute" is off (a modal dialog would block the test).
            ((BaseContAnaProcess)Manager.ActiveProcess).DisplayCondFrmElementCond.DisplayCondFlag = false;
            return (T)Manager.ActiveProcess;
        }

        /// <summary>Adds the form range iStart..iEnd as the form-scope input does.</summary>
        public void Range(int iStart, int iEnd)
        {
            IRPoint2d loS = Manager.FormDataManager.SelectFormPoint(Frame.DisplayMode, iStart);
            IRPoint2d loE = Manager.FormDataManager.SelectFormPoint(Frame.DisplayMode, iEnd);
            Manager.CalcPointAdd(new Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope.InputFormScopeResult(Frame, E_CursorVerticalHorizontal.Vertical, E_CursorVerticalHorizontal.Vertical, loS, loE, iStart, iEnd));
        }

        /// <summary>Runs the execute command of the input panel and gives the newest result.</summary>
        public T Execute<T>() where T : BaseContAnaProcess
        {
            Manager.ExecuteController.MenuExecute(Frame);
            return (T)Manager.ContAnaProcessResultList.Last();
        }
    }

    /// <summary>The host's measuring (Cpu) system as the analysis sees it: no data transfer running.</summary>
    internal sealed class CpuSystem : IAnalysisSystem
    {
        public bool TransferData { get; set; }
        public List<IFormDataReader> FormDataReader() { return new List<IFormDataReader>(); }
        public void SetGeneralInfo() { }
        public IFormDataTranslate NewFormDataTranslate() { return null; }
        public IFormDataTranslate NewFormDataTranslateDual() { return null; }
        public IFormDataTranslate NewFormDataTranslateDualLine() { return null; }
        public IFormDataTranslate NewFormDataTranslateDualCircle() { return null; }
        public IConnectCutSurface3dfData NewConnectCutSurface3dfData() { return null; }
    }
}
