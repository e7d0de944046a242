using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.BestFit;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>J54: best fit of the measured form to the design data.</summary>
    public class BestFitTests
    {
        [Fact]
        public void BestFitRecoversTheShiftOfTheMeasuredForm()
        {
            var loDoc = new FormDoc(x => (x - 20.0) * (x - 20.0) / 400.0 + 3.0, 21);
            loDoc.AddNominal(x => x * x / 400.0, 0.001);
            var loProcess = loDoc.Activate(new CalcBestFit());
            loProcess.BestFitCond.ParallelTransferCond.ZDirExecuteFlag = true;
            loProcess.AddCalcPoint(new InputFormAllSelectResult(loDoc.Frame) { FormNumber = 1 });
            loProcess.AddCalcPoint(new InputFormAllSelectResult(loDoc.Frame) { FormNumber = 0 });
            loProcess = loDoc.Execute<CalcBestFit>();
            var lo = loProcess.ResultFormCoordinateInfo.CoordinateInfoList[1];
            Assert.InRange(lo.OriginPoint.X, 19.0, 22.0);
            Assert.InRange(lo.OriginPoint.Z, 2.5, 3.5);
            Assert.Equal(1.0, lo.XAxisCosine.X, 9);
        }

        [Fact]
        public void RotationWithAZeroAngleStepIsRefusedBeforeTheCalculation()
        {
            var loDoc = new FormDoc(x => x * x / 400.0, 21);
            loDoc.AddNominal(x => x * x / 400.0, 0.001);
            var loProcess = loDoc.Activate(new CalcBestFit());
            loProcess.BestFitCond.RotationTransferCond.AngleDirExecuteFlag = true;
            loProcess.BestFitCond.RotationTransferCond.JudgeAngle = 0.0;
            loProcess.AddCalcPoint(new InputFormAllSelectResult(loDoc.Frame) { FormNumber = 1 });
            loProcess.AddCalcPoint(new InputFormAllSelectResult(loDoc.Frame) { FormNumber = 0 });
            Assert.Equal("E0118909", Assert.Throws<TimsErrorException>(() => loDoc.Execute<CalcBestFit>()).ErrorId);
        }
    }
}
