using System.Linq;
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFrame;
using Brasanor.Selrazo.Tims.Document.GeneralSetting;
using Brasanor.Selrazo.Tims.Document.LayoutReflection.TargetSelect;
using ContAna.Tests.Analysis;
using Xunit;

namespace ContAna.Tests.Lifecycle
{
    /// <summary>
    /// A double click on an analysis activates its top contour frame when auto-run is set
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

        /// <summary>The hook run after a layout reflection of measured (not dual) data skips the data that are not analyses and
        /// activates the analysis's top frame when the contour auto-run is set; the dual setting plays no part.</summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void LayoutHookSkipsDataThatAreNotAnalyses(bool tAutoRun)
        {
            var loDoc = AnaDoc.NewDocument();
            AnaDoc.CreateAnalysis(loDoc);
            loDoc.NonActiveDblClickFrame();
            var loTarget = new RefrectTarget();
            loTarget.FormDataList.AddRange(loDoc.Document.FormDataList);
            var loCond = ContAnaSystemCond.GetInstance.GeneralSettingCond;
            var loDual = GeneralSettingCond.GetInstance.DualDisplayItemCond;
            bool ltOld = loCond.IsAutoContAna;
            loCond.IsAutoContAna = tAutoRun;
            loDual.IsAutoRunContAnalysis = !tAutoRun;
            try
            {
                typeof(ContAnaSystem).GetMethod("ContAnaDoubleClickMode", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(TestData.System, new object[] { loTarget, false });
            }
            finally
            {
                loCond.IsAutoContAna = ltOld;
                loDual.IsAutoRunContAnalysis = false;
            }
            Assert.Same(tAutoRun ? loDoc.Document.FrameList.OfType<FrameContAna>().Single() : null, loDoc.DblClickFrame);
        }
    }
}
