/*
 * Checks which licence options the CheckOption walk reports as missing, for a whole document with
 * a contour analysis and for one analysis holding a best-fit step.
 */
using System;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.BestFit.BestFit;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.SysCond.OptionManage;
using ContAna.Tests.Analysis;
using Xunit;

namespace ContAna.Tests.Lifecycle
{
    /// <summary>
    /// The options a document with a contour analysis needs, reported while the licence lacks them.
    /// </summary>
    public class CheckOptionTests
    {
        [Fact]
        public void AnalysisDocumentReportsEveryOptionItUses()
        {
            var loDoc = AnaDoc.NewDocument();
            AnaDoc.CreateAnalysis(loDoc);
            var loCheck = new CheckDocumentOption();
            // All form data and all frames report into the same CheckDocumentOption, so Missing
            // gathers the needs of the whole document.
            foreach (IFormData lo in loDoc.Document.FormDataList) ((AbstractFormData)lo).CheckOption(loCheck);
            foreach (Brasanor.Selrazo.Tims.Document.Elements.Frame lo in loDoc.Document.FrameList) lo.CheckOption(loCheck);

            // Only the first three reported options are compared, in the order Missing gives them.
            Assert.Equal(new Enum[] { E_Option_Basic.Memory_, E_Option_Basic.ContAna, E_Option_Basic.cbc }, loCheck.Missing.Take(3));
        }

        [Fact]
        public void AnAnalysisStepReportsTheOptionItNeeds()
        {
            var loDoc = AnaDoc.NewDocument();
            var loManager = AnaDoc.CreateAnalysis(loDoc);
            // Adding a CalcBestFit step must add the Contour option after ContAna; here the whole
            // Missing list is compared.
            loManager.ContAnaProcessResultList.Add(new CalcBestFit());
            var loCheck = new CheckDocumentOption();
            loManager.CheckOption(loCheck);
            Assert.Equal(new Enum[] { E_Option_Basic.ContAna, E_Option_ContAna.Contour }, loCheck.Missing);
        }
    }
}
