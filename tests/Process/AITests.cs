/*
 * Checks that the automatic one-element process, given a single picked range of the default
 * ProcessDoc geometry, settles on the matching element kind, and that the element it settles on
 * can then be executed to a result.
 */
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.AI.OneElement;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.Circle;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Xunit;

namespace ContAna.Tests.Process
{
    /// <summary>
    /// Automatic element recognition from one picked region.
    /// </summary>
    public class AITests
    {
        /// <summary>
        /// Points 50..149 of the default geometry are the half circle and 150..199 the line z = 0,
        /// so each range lies inside one shape and expects that shape's calculation type.
        /// </summary>
        [Theory]
        [InlineData(55, 145, typeof(CalcCircle))]
        [InlineData(150, 199, typeof(CalcLine))]
        public void OneRegionIsRecognisedAsItsElement(int iStart, int iEnd, System.Type oExpected)
        {
            ProcessDoc loDoc = new ProcessDoc();
            loDoc.Activate(new CalcAIOneElement());
            loDoc.Range(iStart, iEnd);

            // After the range is added, the manager's active process is the AI wrapper;
            // TargetProcess holds the kind it chose.
            AbstractCalcAIProcess loAI = (AbstractCalcAIProcess)loDoc.Manager.ActiveProcess;
            Assert.IsType(oExpected, loAI.TargetProcess);
        }

        [Fact]
        public void TheRecognisedCircleExecutesWithItsRadius()
        {
            ProcessDoc loDoc = new ProcessDoc();
            loDoc.Activate(new CalcAIOneElement());
            loDoc.Range(55, 145);
            ((BaseContAnaProcess)loDoc.Manager.HoldProcess).DisplayCondFrmElementCond.DisplayCondFlag = false;
            // The condition-dialog flag is cleared on the held process before execution; the
            // radius is then compared with R = 300 to three decimals.
            loDoc.Manager.ExecuteController.MenuExecute(loDoc.Frame);

            CalcCircle loCircle = loDoc.Manager.ContAnaProcessResultList.OfType<CalcCircle>().Single();
            Assert.Equal(ProcessDoc.R, loCircle.ParameterList[E_ParameterType.Radius].Actual, 3);
        }
    }
}
