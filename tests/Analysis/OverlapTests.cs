/*
 * With the overlap option on in the general-settings singleton, creating an analysis collects the
 * document's measured data, in document order, as parents of one manager. Creating an analysis
 * again after more data is added appends the new data to that same manager rather than adding a
 * second one. The parent list stops at ten, and data added after that is left out. The settings
 * object is shared across the process, so each test turns the overlap option off again in finally.
 */
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplayItem;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Xunit;

namespace ContAna.Tests.Analysis
{
    /// <summary>
    /// Overlap analysis set in the general settings: every measured data of the document in one analysis, later data joins it.
    /// </summary>
    public class OverlapTests
    {
        [Fact]
        public void OverlapAnalysisTakesAllMeasuredDataAndLaterDataJoinsIt()
        {
            var loDoc = AnaDoc.NewDocument(AnaDoc.Measured());
            var loFirst = loDoc.SelectFormData;
            var loSecond = AnaDoc.Measured(30);
            loDoc.AddFormData(loSecond);
            // The expected parent order starts with the first data, so it is selected again before
            // the analysis is created.
            loDoc.SelectFormData = loFirst;
            DisplayItemsInfo loCond = ContAnaSystemCond.GetInstance.GeneralSettingCond;
            loCond.IsCreateAnalysisData = true;
            loCond.IsOverlapContAna = true;
            try
            {
                ContAnaManager loManager = AnaDoc.CreateAnalysis(loDoc);
                Assert.True(loManager.IsOverlapCont);
                Assert.Equal(new[] { loFirst, loSecond }, loManager.ParentDataList);

                var loThird = AnaDoc.Measured(20);
                loDoc.AddFormData(loThird);
                // With the overlap option on, this second call makes no new manager; the following
                // asserts check that the document holds one manager, whose list now ends with the
                // third data.
                AnaDoc.CreateAnalysis(loDoc);
                Assert.Same(loManager, loDoc.Document.FormDataList.OfType<ContAnaManager>().Single());
                Assert.Equal(new[] { loFirst, loSecond, loThird }, loManager.ParentDataList);
            }
            finally
            {
                loCond.IsOverlapContAna = false;
            }
        }

        [Fact]
        public void OverlapTakesAtMostTenFormsAndIgnoresLaterDataWhenFull()
        {
            var loDoc = AnaDoc.NewDocument(AnaDoc.Measured());
            var loFirst = loDoc.SelectFormData;
            // Ten more data are added, so the document holds eleven measured data before the
            // analysis is made.
            for (int n = 0; n < 10; n++) loDoc.AddFormData(AnaDoc.Measured(20 + n));
            loDoc.SelectFormData = loFirst;
            DisplayItemsInfo loCond = ContAnaSystemCond.GetInstance.GeneralSettingCond;
            loCond.IsOverlapContAna = true;
            try
            {
                ContAnaManager loManager = AnaDoc.CreateAnalysis(loDoc);
                // The parents are the document's first ten form data in order, so the eleventh
                // measured data is already left out.
                Assert.Equal(loDoc.Document.FormDataList.Take(10), loManager.ParentDataList);

                loDoc.AddFormData(AnaDoc.Measured(50));
                AnaDoc.CreateAnalysis(loDoc);
                // Once the list holds ten, newly added data neither joins it nor causes a second
                // manager.
                Assert.Equal(10, loManager.ParentDataList.Count);
                Assert.Single(loDoc.Document.FormDataList.OfType<ContAnaManager>());
            }
            finally
            {
                loCond.IsOverlapContAna = false;
            }
        }
    }
}
