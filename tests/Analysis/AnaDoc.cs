using System;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.SystemController;

namespace ContAna.Tests.Analysis
{
    /// <summary>
    /// A document holding measured form data, opened the way the host opens a .cud file.
    /// </summary>
    public static class AnaDoc
    {
        /// <summary>Writes an arc of n points (radius 1000 µm) as .cud and reads it back through the system's CRD reader.</summary>
        public static IFormData ReadMeasured(int n = 40)
        {
            var loMeas = new MeasureDataContAna();
            loMeas.MeasureData.Point2d = new PointArray2d(Enumerable.Range(0, n)
                .Select(i => (IRPoint2d)new Point2d(1000 * Math.Cos(Math.PI * i / (n - 1)), 1000 * Math.Sin(Math.PI * i / (n - 1)))));
            string lsFile = TestData.NewFile("cud");
            new CrdWriter().Write(lsFile, loMeas);
            return TestData.System.FormDataReader()[0].Read(lsFile);
        }

        /// <summary>A new active document with measured data added and selected.</summary>
        public static DocumentControl NewDocument(int n = 40)
        {
            // The host's part: the system is registered (its TransferData flag is asked for under Cpu) and loaded.
            SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.ContAna, TestData.System);
            SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.Cpu, TestData.System);
            TestData.System.LoadSystem();
            var loDoc = new DocumentControl();
            DocumentManager.ActiveDocument = loDoc;
            loDoc.AddFormData(ReadMeasured(n));
            return loDoc;
        }
    }
}
