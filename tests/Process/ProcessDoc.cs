using System;
using System.Linq;
using Brasanor.Selrazo.Calc2d.Element;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputElementRecall;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormPoint;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormScope;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.ContAna.ContAnaMenu.MenuAnalysis.CreateContAnaManager;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOperationPanel.MenuItemInputPanel;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.SystemController;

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
        public readonly int FormNumber;
        private const E_ContAnaCoordinateMode Mode = E_ContAnaCoordinateMode.RectCoord;

        public ProcessDoc() : this(null) { }

        /// <summary>A document whose form holds the points oPoints gives (the default geometry when null).</summary>
        public ProcessDoc(Action<PointArray2dMaker> oPoints)
        {
            Doc = TestData.StartHost();
            MeasureDataContAna loMeas = new MeasureDataContAna();
            PointArray2dMaker loMaker = new PointArray2dMaker();
            (oPoints ?? Default)(loMaker);
            loMeas.MeasureData.Point2d = loMaker.PointsArray();
            Doc.AddFormData(TestData.OpenCud(loMeas));
            new MenuItemCreateFileContAna(false).GetCommand(Doc);
            // The analysis frame and the data's form in it (the user's target shape).
            Frame = Doc.Document.FrameList.OfType<FrameContAna>().Single();
            FormDataManager loForms = Frame.ContAnaManager.FormDataManager;
            int lnCount = loMaker.PointsArray().Length();
            FormNumber = Enumerable.Range(1, loForms.FormDataInfoList.Count - 1).FirstOrDefault(n => loForms.FormDataInfoList[n].ConnectionFormDataInfo?.ConnectFormData != null && loForms.FormPointList(Mode, n).Length() == lnCount);
            if (FormNumber == 0) throw new InvalidOperationException("no contour analysis holds the data read");
            Manager = Frame.ContAnaManager;
            // The input panel's "Detail" is on: picks preview and wait for Execute (errors stay silent until then).
            ContAnaSystemCond.GetInstance.OperationCond.Detail = true;
            Manager.FormDataManager.SelectFormNumber = FormNumber;
        }

        private static void Default(PointArray2dMaker oMaker)
        {
            for (int i = 0; i < 50; i++) oMaker.Add(i * 10.0, i * 5.0);
            for (int i = 0; i < 100; i++)
            {
                double ldA = Math.PI * (1.0 - i / 99.0);
                oMaker.Add(CX + R * Math.Cos(ldA), CZ + R * Math.Sin(ldA));
            }
            for (int i = 0; i < 50; i++) oMaker.Add(1400.0 + i * 10.0, 0.0);
        }

        /// <summary>Makes oProcess the active process as a click on the page list does.</summary>
        public T Activate<T>(T oProcess) where T : BaseContAnaProcess
        {
            Manager.MakeActiveProcess(Mode, oProcess);
            // The user's setting "show the condition dialog on execute" is off (a modal dialog would block the test).
            ((BaseContAnaProcess)Manager.ActiveProcess).DisplayCondFrmElementCond.DisplayCondFlag = false;
            return (T)Manager.ActiveProcess;
        }

        /// <summary>Adds the form range iStart..iEnd as the form-scope input does.</summary>
        public void Range(int iStart, int iEnd)
        {
            Add(new InputFormScopeResult(Frame, E_CursorVerticalHorizontal.Vertical, E_CursorVerticalHorizontal.Vertical, FormPoint(iStart), FormPoint(iEnd), iStart, iEnd));
        }

        /// <summary>Adds the form point iIndex as the form-point input does.</summary>
        public void Point(int iIndex)
        {
            Add(new InputFormPointResult(Frame, E_CursorVerticalHorizontal.Vertical, FormPoint(iIndex), iIndex));
        }

        /// <summary>Hands a picked input of the data's form to the analysis.</summary>
        public void Add(CalcPointInputTypeResult oInput)
        {
            oInput.FormNumber = FormNumber;
            Manager.CalcPointAdd(oInput);
        }

        private IRPoint2d FormPoint(int iIndex)
        {
            return Manager.FormDataManager.FormPoint(Mode, FormNumber, iIndex);
        }

        /// <summary>Recalls a computed element as the element-recall input does, clicked at (dX, dZ).</summary>
        public void Recall(BaseContAnaProcess oElement, double dX, double dZ)
        {
            Manager.CalcPointAdd(new InputElementRecallResult(Frame, oElement, oElement.FormNumber, new Point2d(dX, dZ)));
        }

        /// <summary>Runs oProcess on one form range.</summary>
        public T Run<T>(T oProcess, int iStart, int iEnd) where T : BaseContAnaProcess
        {
            Activate(oProcess);
            Range(iStart, iEnd);
            return Execute<T>();
        }

        /// <summary>Runs the execute command of the input panel and gives the newest result.</summary>
        public T Execute<T>() where T : BaseContAnaProcess
        {
            new MenuItemExecute().Execute(Frame);
            return (T)Manager.ContAnaProcessResultList.Last();
        }
    }
}
