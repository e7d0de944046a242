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
using System.Collections.Generic;
using System.Globalization;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.NominalFormData;

using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>
    /// A document set up the way the program does it: measured form data written as .cud and opened with the CRD reader,
    /// then a contour analysis made from the analysis menu; processes are run as after the user's OK.
    /// </summary>
    public sealed class FormDoc
    {
        /// <summary>The document.</summary>
        public readonly DocumentControl Doc;
        /// <summary>The contour analysis.</summary>
        public readonly ContAnaManager Manager;
        /// <summary>The contour frame.</summary>
        public readonly FrameContAna Frame;

        /// <summary>Opens the points z = f(x) at x = 0, 10, … (µm) and makes the analysis.</summary>
        public FormDoc(Func<double, double> oZ, int nPoints = 201)
            : this(Enumerable.Range(0, nPoints).Select(i => (IRPoint2d)new Point2d(i * 10.0, oZ(i * 10.0))))
        {
        }

        /// <summary>Opens the given points (µm, measuring pitch 10 µm) and makes the analysis.</summary>
        public FormDoc(IEnumerable<IRPoint2d> oPoints)
        {
            Doc = TestData.StartHost();
            var loImport = new ImportData { ReaderName = "test" };
            loImport.MeasureData.Point2d = new PointArray2d(oPoints);
            loImport.MeasureData.MeasDataInfo.MeasPitch = 10.0;
            Doc.AddFormData(TestData.OpenCud(loImport));
            new MenuItemCreateFileContAna(false).GetCommand(Doc);
            Manager = Doc.Document.FormDataList.OfType<ContAnaManager>().Last();
            Frame = Doc.Document.FrameList.OfType<FrameContAna>().Last();
            // The host repaints the shown frame, which makes its drawing area again after the size change let it go.
            Assert.NotNull(Frame.ActiveController.DrawManager);
        }

        /// <summary>
        /// Writes a .nom of z = oZ(x) (µm; x = 0 … 200 µm in 21 points; lines "flag X Z nx nz" in mm) with the limits
        /// ±dLimit mm and the collation direction nDir, reads it with the NOM reader and adds it to the analysis as the add/remove dialog does after OK.
        /// </summary>
        public NominalData AddNominal(Func<double, double> oZ, double dLimit, int nDir = 3)
        {
            var loLines = Enumerable.Range(0, 21).Select(i =>
            {
                double ldX = i * 10.0, ldSlope = (oZ(ldX + 0.001) - oZ(ldX - 0.001)) / 0.002, ldN = Math.Sqrt(1.0 + ldSlope * ldSlope);
                return string.Format(CultureInfo.InvariantCulture, "0 {0} {1} {2} {3}\n", ldX / 1000.0, oZ(ldX) / 1000.0, -ldSlope / ldN, 1.0 / ldN);
            });
            string lsText = "NOM\n*HEAD\nDATE=2024/01/02\nTIME=10:20:30\nUNIT=0\nTITLE1=T\nTITLE2=T\nTITLE3=T\nTITLE4=T\nTITLE5=T\nWORK=W\nMODEL=M\nCOMMENT1=C\nCOMMENT2=C\nPERSON=P\nLOT=L\n"
                + "*SEGMENT\nCONT=1\nDIRC=" + nDir + "\nULMT=" + dLimit.ToString(CultureInfo.InvariantCulture) + "\nLLMT=" + (-dLimit).ToString(CultureInfo.InvariantCulture) + "\nBAND=0.05\n*DATA\n"
                + string.Concat(loLines);
            string lsFile = TestData.NewFile("nom");
            System.IO.File.WriteAllText(lsFile, lsText);
            var loNominal = (NominalData)TestData.System.MakeFormDataImportNomReader().Read(lsFile);
            Doc.AddFormData(loNominal);
            Manager.FormDataManager.AddFormParentDataLink(loNominal);
            return loNominal;
        }

        /// <summary>Makes oProcess active (in rectangular mode unless given).</summary>
        public T Activate<T>(T oProcess, E_ContAnaCoordinateMode eMode = E_ContAnaCoordinateMode.RectCoord) where T : BaseContAnaProcess
        {
            Manager.MakeActiveProcess(eMode, oProcess);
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
}
