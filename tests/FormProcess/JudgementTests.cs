using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.BestFit;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.ContAna.ContAnaResultPanel;
using Brasanor.Selrazo.Tims.Document.Elements;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>J58: tolerance judgement of a result parameter (nominal with upper and lower limits) and the frame's OK/NG.</summary>
    public class JudgementTests
    {
        [Theory]
        [InlineData(2.0, E_ParameterCondition.Ok, E_DtpResult.OK)]
        [InlineData(0.1, E_ParameterCondition.Error, E_DtpResult.NC)]
        public void TheBestFitShiftIsJudgedAgainstItsLimits(double dLimit, E_ParameterCondition eStatus, E_DtpResult eFrame)
        {
            var loDoc = new FormDoc(x => (x - 20.0) * (x - 20.0) / 400.0 + 3.0, 21);
            loDoc.AddNominal(x => x * x / 400.0, 0.001);
            var loProcess = loDoc.Activate(new CalcBestFit());
            loProcess.AddCalcPoint(new InputFormAllSelectResult(loDoc.Frame) { FormNumber = 1 });
            loProcess.AddCalcPoint(new InputFormAllSelectResult(loDoc.Frame) { FormNumber = 0 });
            loProcess = loDoc.Execute<CalcBestFit>();

            var loX = loProcess.ParameterList[E_ParameterType.X];
            loX.OutputCond.CollationType = E_CollationType.UpperLower;
            loX.CalcCollationCond.Nominal = loX.Actual + 0.5;
            loX.CalcCollationCond.Upper = dLimit;
            loX.CalcCollationCond.Lower = -dLimit;
            Assert.Equal(eStatus, loX.Status);
            Assert.Equal(eFrame, loDoc.Frame.JudgeValue());
        }
    }
}
