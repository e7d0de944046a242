using System;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.SystemController;

namespace ContAna.Tests.Output
{
    /// <summary>
    /// A document set up the way the program does it: measured form data saved as .cud and opened with the CRD reader,
    /// then a contour analysis made from the analysis menu.
    /// </summary>
    public sealed class OutputDoc
    {
        /// <summary>The document.</summary>
        public readonly DocumentControl Doc;
        /// <summary>The measured form data read back.</summary>
        public readonly IFormData Data;
        /// <summary>The contour analysis.</summary>
        public readonly ContAnaManager Manager;

        /// <summary>Opens n points of z = 100 sin(x / 200) (µm) spaced 10 µm apart and makes the analysis.</summary>
        public OutputDoc(int nPoints = 201)
        {
            Doc = TestData.StartHost();
            var loImport = new ImportData { ReaderName = "test" };
            loImport.MeasureData.Init();
            loImport.MeasureData.MeasComment.List[0].Title = "Work";
            loImport.MeasureData.MeasComment.List[0].CommentValue = "Gear-7";
            loImport.MeasureData.MeasComment.LotNumber = "L42";
            loImport.MeasureData.Point2d = new PointArray2d(Enumerable.Range(0, nPoints).Select(i => (IRPoint2d)new Point2d(i * 10.0, 100.0 * Math.Sin(i / 20.0))));
            Data = TestData.OpenCud(loImport);
            Doc.AddFormData(Data);
            // The analysis is made without its display frames (these jobs work on the analysis, not on its views); the
            // display-item setting is put back afterwards.
            var loItems = ContAnaSystemCond.GetInstance.GeneralSettingCond.ContAnaDispItem;
            var loKept = loItems.ToList();
            loItems.Clear();
            try
            {
                // GetCommand runs the commands it returns (Execute again would be the redo).
                new MenuItemCreateFileContAna(false).GetCommand(Doc);
            }
            finally
            {
                loItems.AddRange(loKept);
            }
            Manager = Doc.Document.FormDataList.OfType<ContAnaManager>().Single();
        }

        /// <summary>Puts a process on the analysis with the whole first form selected, as the point input does.</summary>
        public T Selected<T>(T oProcess) where T : BaseContAnaProcess
        {
            oProcess.ContAnaManager = Manager;
            oProcess.CalcPointBuffer.Add(new InputFormAllSelectResult { ContAnaManager = Manager, BaseContAnaProcess = oProcess });
            return oProcess;
        }
    }
}
