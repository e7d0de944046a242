/*
 * Checks that executing a process on unsuitable input throws TimsErrorException with the expected
 * error id and leaves the result list unchanged. The case used is a circle fitted to the straight
 * part of the default geometry.
 */
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Circle.Circle;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Xunit;

namespace ContAna.Tests.Process
{
    /// <summary>
    /// Calculation errors: the execute path refuses and registers nothing.
    /// </summary>
    public class ErrorTests
    {
        private static void AssertRefused(ProcessDoc oDoc, string sErrorId)
        {
            // The count is taken before executing so the test can show that a refused run adds
            // nothing.
            int lnBefore = oDoc.Manager.ContAnaProcessResultList.Count;
            TimsErrorException loEx = Assert.Throws<TimsErrorException>(() => oDoc.Manager.ExecuteProcess(oDoc.Frame.ActiveController));
            Assert.Equal(sErrorId, loEx.ErrorId);
            Assert.Equal(lnBefore, oDoc.Manager.ContAnaProcessResultList.Count);
        }

        [Fact]
        public void CircleOnAStraightRangeHasNoCircle()
        {
            ProcessDoc loDoc = new ProcessDoc();
            loDoc.Activate(new CalcCircle());
            loDoc.Range(150, 199);
            AssertRefused(loDoc, "E0112300");
        }
    }
}
