using System.Linq;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using ContAna.Tests.Analysis;
using Xunit;

namespace ContAna.Tests.Lifecycle
{
    /// <summary>
    /// J04: a double click on an analysis activates its top contour frame when auto-run is set
    /// (the contour setting for measured data, the dual setting for the contour child of dual data).
    /// </summary>
    public class DoubleClickTests
    {
        [Theory]
        [InlineData(false, true)]
        [InlineData(false, false)]
        [InlineData(true, true)]
        [InlineData(true, false)]
        public void DoubleClickActivatesTheTopFrameOnlyWithAutoRun(bool tChild, bool tAutoRun)
        {
            AbstractMeasureDataContAna loData = tChild ? (AbstractMeasureDataContAna)new MeasureDataContAnaChild() : new MeasureDataContAna();
            loData.MeasureData.Point2d = AnaDoc.Measured().MeasureData.Point2d;
            var loDoc = AnaDoc.NewDocument(loData);
            var loManager = AnaDoc.CreateAnalysis(loDoc);
            FrameContAna loFrame = loDoc.Document.FrameList.OfType<FrameContAna>().Single();
            loDoc.NonActiveDblClickFrame();
            loDoc.SelectFormData = loManager;
            var loCond = ContAnaSystemCond.GetInstance.GeneralSettingCond;
            var loDual = GeneralSettingCond.GetInstance.DualDisplayItemCond;
            bool ltOld = loCond.IsAutoContAna, ltOldDual = loDual.IsAutoRunContAnalysis;
            loCond.IsAutoContAna = !tChild && tAutoRun;
            loDual.IsAutoRunContAnalysis = tChild && tAutoRun;
            try
            {
                TestData.System.DoubleClick();
            }
            finally
            {
                loCond.IsAutoContAna = ltOld;
                loDual.IsAutoRunContAnalysis = ltOldDual;
            }
            Assert.Same(tAutoRun ? loFrame : null, loDoc.DblClickFrame);
        }
    }
}
