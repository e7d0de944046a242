using System;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.SystemController;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.Document.File.FormDataReader;
using System.Collections.Generic;

namespace ContAna.Tests.FormProcess
{
    /// <summary>
    /// A document set up the way the program does it: measured form data written as .cud and opened with the CRD reader,
    /// then a contour analysis made from the analysis menu; processes are run as after the user's OK.
    /// </summary>
    public sealed class FormDoc
    {
        /// <summary>The document.</summary>
        public readonly DocumentControl Doc = new DocumentControl();
        /// <summary>The contour analysis.</summary>
        public readonly ContAnaManager Manager;
        /// <summary>The contour frame.</summary>
        public readonly FrameContAna Frame;

        /// <summary>Opens the points z = f(x) at x = 0, 10, … (µm) and makes the analysis.</summary>
        public FormDoc(Func<double, double> oZ, int nPoints = 201)
            : this(Enumerable.Range(0, nPoints).Select(i => (IRPoint2d)new Point2d(i * 10.0, oZ(i * 10.0))))
        {
        }

        /// <summary>Opens the given points (µm) and makes the analysis.</summary>
        public FormDoc(IEnumerable<IRPoint2d> oPoints)
        {
            TestData.System.LoadSystem();
            if (!SystemControl.AnalysisSystemTable.IsAnalysisSystem(E_AnalysisSystemType.Cpu))
            {
                SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.Cpu, new HostSystem());
            }
            DocumentManager.ActiveDocument = Doc;
            var loImport = new ImportData { ReaderName = "test" };
            loImport.MeasureData.Point2d = new PointArray2d(oPoints);
            string lsFile = TestData.NewFile("cud");
            new CrdWriter().Write(lsFile, loImport);
            Doc.AddFormData(TestData.System.FormDataReader().OfType<CrdReader>().Single().Read(lsFile));
            new MenuItemCreateFileContAna(false).GetCommand(Doc).Execute();
            Manager = Doc.Document.FormDataList.OfType<ContAnaManager>().Last();
            Frame = Doc.Document.FrameList.OfType<FrameContAna>().Last();
        }

        /// <summary>Makes oProcess active in rectangular mode.</summary>
        public T Activate<T>(T oProcess) where T : BaseContAnaProcess
        {
            Manager.MakeActiveProcess(E_ContAnaCoordinateMode.RectCoord, oProcess);
            return (T)Manager.ActiveProcess;
        }

        /// <summary>What runs after the user's OK in the condition dialog: execute and register the active process.</summary>
        public T Execute<T>() where T : BaseContAnaProcess
        {
            IContAnaProcessExecute loProcess = Manager.HoldProcess;
            loProcess.PreCalc();
            loProcess.InitCollationInfo();
            loProcess.SaveExecuteInfo();
            loProcess.ProcessExecute();
            Manager.ExecuteController.ExecuteProcess(Frame.ActiveController, loProcess);
            return (T)loProcess;
        }
    }

    /// <summary>The host's own analysis system, idle (no data transfer running).</summary>
    internal sealed class HostSystem : IAnalysisSystem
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
