using System;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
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
        /// <summary>Measured data as the instrument hands it: an arc of n points, radius 1000 µm.</summary>
        public static MeasureDataContAna Measured(int n = 40)
        {
            var loMeas = new MeasureDataContAna();
            loMeas.MeasureData.Point2d = new PointArray2d(Enumerable.Range(0, n)
                .Select(i => (IRPoint2d)new Point2d(1000 * Math.Cos(Math.PI * i / (n - 1)), 1000 * Math.Sin(Math.PI * i / (n - 1)))));
            loMeas.UpdateCalc(true);
            return loMeas;
        }

        /// <summary>Writes measured data as .cud and reads it back through the system's CRD reader.</summary>
        public static IFormData ReadMeasured(int n = 40)
        {
            return TestData.OpenCud(Measured(n));
        }

        /// <summary>A new active document with the data (default: a read .cud) added and selected.</summary>
        public static DocumentControl NewDocument(IFormData oData = null)
        {
            var loDoc = TestData.StartHost();
            loDoc.AddFormData(oData ?? ReadMeasured());
            return loDoc;
        }

        /// <summary>Runs the Analysis menu's "create contour analysis" on the selection as the host does (the command goes to the undo list); returns the new manager.</summary>
        public static ContAnaManager CreateAnalysis(DocumentControl oDoc)
        {
            oDoc.AddUndoCommand(TestData.System.MakeFrameMenuItem().OfType<MenuItemCreateFileContAna>().Single().GetCommand(oDoc));
            return oDoc.Document.FormDataList.OfType<ContAnaManager>().LastOrDefault();
        }
    }
}
