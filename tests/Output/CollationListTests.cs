using System.IO;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.CalcPointInput.CalcInputFormAllSelect;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.ImportFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation.AllPoints;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.CreateFileCollation.Information;
using Brasanor.Selrazo.Tims.ContAna.ContAnaProcess.FormCollation.CollationDraw;
using ContAna.Tests.FormProcess;
using Xunit;

namespace ContAna.Tests.Output
{
    /// <summary>
    /// Collation lists (.lst) written from a collation of measured data against design data.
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

        /// <summary>
        /// The all-points list of a form-all input lists every design point that the measured profile crosses along its
        /// normal (+5 µm and a bump: 4.472 µm, 7.775 µm at x = 0.1 mm); the first, whose normal passes left of the profile, has no deviation and is left out.
        /// </summary>
        [Fact]
        public void AllPointsListTabulatesTheDesignPointsWithADeviation()
        {
            var loDoc = new FormDoc(x => 0.5 * x + 5.0 + 4.0 * System.Math.Exp(-System.Math.Pow((x - 100.0) / 20.0, 2)), 21);
            foreach (var loData in loDoc.Doc.Document.FormDataList.OfType<ImportData>()) loData.MeasureData.Init();
            loDoc.AddNominal(x => 0.5 * x, 0.006);
            loDoc.Activate(new CalcCollationDraw()).TargetFormNumber = 1;
            loDoc.Execute<CalcCollationDraw>();
            var loList = loDoc.Activate(new CollationAllPoints(), E_ContAnaCoordinateMode.Collation);
            string lsFile = TestData.NewFile("lst");
            loList.CreateFileCollationCond.FileOutputSelectCond.AllLstFileDesignation.DirectoryName = Path.GetDirectoryName(lsFile) + Path.DirectorySeparatorChar;
            loList.CreateFileCollationCond.FileOutputSelectCond.AllLstFileDesignation.FileName = Path.GetFileName(lsFile);

            // the input panel's form-all button, then OK
            new MenuItemInputFormAllSelect().Execute(loDoc.Frame);
            loDoc.Execute<CollationAllPoints>();

            string[] lsLines = File.ReadAllLines(lsFile);
            var loRows = lsLines.Skip(System.Array.FindIndex(lsLines, o => o.StartsWith("Res_Upper")) + 2).Select(o => o.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)).ToList();
            Assert.Equal(Enumerable.Range(2, 20).Select(n => n.ToString()), loRows.Select(o => o[0]));
            Assert.Equal(new[] { "0.0044721", "0.0077747" }, new[] { loRows[0][3], loRows[9][3] });
        }
    }
}
