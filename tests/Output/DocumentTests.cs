using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ContAnaData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFile.FormPrint;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Element.Line.Line;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.Parameter;
using Brasanor.Selrazo.Tims.Document.File.Zip;
using Brasanor.Selrazo.Tims.SysCond.FileVersion;
using ContAna.Tests.Process;
using Xunit;

namespace ContAna.Tests.Output
{
    /// <summary>
    /// Analyses stored in the document (DocSave / DocLoad through the zip stream) and old documents upgraded.
    /// </summary>
    public class DocumentTests
    {
        /// <summary>An analysis with a result is saved into a document file and loaded into a new analysis.</summary>
        [Fact]
        public void AnalysisComesBackFromTheDocumentFile()
        {
            var loDoc = new OutputDoc(11);
            var loProcess = loDoc.Selected(new CreateFormPrint());
            loProcess.CreateFileCond.InterpolationFileOutputCond.X = 2.5;
            loDoc.Manager.ContAnaProcessResultList.Add(loProcess);
            var loLoaded = SaveAndLoad(loDoc.Manager);

            var loResult = Assert.IsType<CreateFormPrint>(loLoaded.ContAnaProcessResultList.Single());
            Assert.Equal(2.5, loResult.CreateFileCond.InterpolationFileOutputCond.X);
            Assert.Equal(loDoc.Manager.FormDataManager.FormDataInfoList.Count, loLoaded.FormDataManager.FormDataInfoList.Count);
        }

        /// <summary>A computed line (its parameters are subclasses in a dictionary) comes back from the document file with its result and its label colour.</summary>
        [Fact]
        public void ComputedLineComesBackFromTheDocumentFile()
        {
            var loDoc = new ProcessDoc();
            CalcLine loLine = loDoc.Run(new CalcLine(), 5, 40);
            var loLoaded = SaveAndLoad(loDoc.Manager);

            var loResult = Assert.IsType<CalcLine>(loLoaded.ContAnaProcessResultList.Last());
            Assert.Equal(loLine.ParameterList[E_ParameterType.LineAngle].Actual, loResult.ParameterList[E_ParameterType.LineAngle].Actual, 9);
            Assert.Equal(loDoc.Manager.CalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle.Color.ToArgb(), loLoaded.CalcElementDisplayCond.ElementStyleCond.DimensionLineElementLabelCond.ElementLabelStyle.Color.ToArgb());
        }

        /// <summary>Saves oManager into a document file and loads it into a new analysis.</summary>
        private static ContAnaManager SaveAndLoad(ContAnaManager oManager)
        {
            string lsFile = TestData.NewFile("zip");
            using (var loZip = new DocZipStreamController(FileVersionManager.ContAnaData))
            {
                loZip.Create(lsFile);
                oManager.DocSave(loZip, "FormData\\01");
            }
            var loLoaded = new ContAnaManager();
            using (var loZip = new DocZipStreamController(FileVersionManager.ContAnaData))
            {
                loZip.Open(lsFile);
                loLoaded.DocLoad(loZip, "FormData\\01");
            }
            return loLoaded;
        }

        /// <summary>The measured data opened from the CRD file keeps its comment slots and values.</summary>
        [Fact]
        public void MeasuredDataKeepsItsCommentsThroughTheFile()
        {
            var loData = (FormDataContAna)new OutputDoc(11).Data;

            Assert.Equal(30, loData.MeasureData.MeasComment.List.Count);
            Assert.Equal("Gear-7", loData.MeasureData.MeasComment.List[0].CommentValue);
            Assert.Equal("L42", loData.MeasureData.MeasComment.LotNumber);
            Assert.Equal(11, loData.MeasureData.Point2d.Length());
        }

        /// <summary>Data of a document older than the point-rate version gets the rate 100; current data keeps its own.</summary>
        [Theory]
        [InlineData("1.0", 100)]
        [InlineData("99.0", 37)]
        public void OldDocumentsGetThePointRate(string sVersion, int nRate)
        {
            var loData = (FormDataContAna)new OutputDoc(11).Data;
            loData.MeasureData.MeasDataInfo.PointRate = 37;

            loData.UpdateFormData(new VersionInfo(sVersion));

            Assert.Equal(nRate, loData.MeasureData.MeasDataInfo.PointRate);
        }
    }
}
