using System.IO;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation.Information;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw;
using ContAna.Tests.FormProcess;
using Xunit;

namespace ContAna.Tests.Output
{
    /// <summary>
    /// J71: collation lists (.lst) written from a collation of measured data against design data.
    /// </summary>
    public class CollationListTests
    {
        /// <summary>The information list names the design data and gives the largest and smallest deviation rows (mm) and P-P, mean and σ.</summary>
        [Fact]
        public void InformationListGivesTheDeviationSummary()
        {
            var loDoc = new FormDoc(x => 0.5 * x + 2.0, 21);
            // measurement conditions as an import sets them
            foreach (var loData in loDoc.Doc.Document.FormDataList.OfType<ImportData>()) loData.MeasureData.Init();
            loDoc.AddNominal(x => 0.5 * x, 0.001);
            loDoc.Activate(new CalcCollationDraw()).TargetFormNumber = 1;
            loDoc.Execute<CalcCollationDraw>();
            var loList = new CollationInformation { ContAnaManager = loDoc.Manager };
            string lsFile = TestData.NewFile("lst");
            loList.CreateFileCollationCond.FileOutputSelectCond.InfoLstFileDesignation.DirectoryName = Path.GetDirectoryName(lsFile) + Path.DirectorySeparatorChar;
            loList.CreateFileCollationCond.FileOutputSelectCond.InfoLstFileDesignation.FileName = Path.GetFileName(lsFile);

            loList.ExecuteAndOutputFile();

            string[] lsLines = File.ReadAllLines(lsFile);
            Assert.Contains(lsLines, o => o.StartsWith("Res_DesignCollationFileName : ") && o.EndsWith(".nom"));
            int nMax = System.Array.IndexOf(lsLines, "Res_MaxDeviation");
            Assert.Equal(new[] { "2", "0.0100000", "0.0050000", "0.0017889", "0.0007889" }, lsLines[nMax + 2].Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries).Take(5));
            Assert.Contains(lsLines, o => o.Replace(" ", "") == "Res_P-P:0.0000000Res_DeviationAverage:0.0017889Res_StandardDeviation:0.0000000");
        }
    }
}
