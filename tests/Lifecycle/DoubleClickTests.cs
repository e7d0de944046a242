using System.Linq;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using ContAna.Tests.Analysis;
using Xunit;

namespace ContAna.Tests.Lifecycle
{
    /// <summary>
    /// J04: a double click on an analysis activates its top contour frame when auto-run is set.
    /// </summary>
    public class DoubleClickTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DoubleClickActivatesTheTopFrameOnlyWithAutoRun(bool tAutoRun)
        {
            var loDoc = AnaDoc.NewDocument(AnaDoc.Measured());
            var loManager = AnaDoc.CreateAnalysis(loDoc);
            FrameContAna loFrame = loDoc.Document.FrameList.OfType<FrameContAna>().Single();
            loDoc.NonActiveDblClickFrame();
            loDoc.SelectFormData = loManager;
            bool ltOld = ContAnaSystemCond.GetInstance.GeneralSettingCond.IsAutoContAna;
            ContAnaSystemCond.GetInstance.GeneralSettingCond.IsAutoContAna = tAutoRun;
            try
            {
                TestData.System.DoubleClick();
            }
            finally
            {
                ContAnaSystemCond.GetInstance.GeneralSettingCond.IsAutoContAna = ltOld;
            }
            Assert.Same(tAutoRun ? loFrame : null, loDoc.DblClickFrame);
        }
    }
}
