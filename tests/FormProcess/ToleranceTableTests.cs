/*
 * Exercises tolerance-table export and import through the two non-public methods that take a file
 * path. A round trip checks a renamed table and its limits. Two broken inputs check the error
 * codes the import raises.
 */
using System.IO;
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna.ContAnaOption.CollationTolerance.Data;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>Tolerance tables exported to and imported from a .gtc file (what the option page's buttons run after the file dialog).</summary>
    public class ToleranceTableTests
    {
        /// <summary>
        /// Calls the named non-public instance method with the path as its only argument.
        /// Unwrapping the inner exception lets Assert.Throws see the TimsErrorException itself
        /// instead of reflection's TargetInvocationException.
        /// </summary>
        private static void Call(ToleranceCond oCond, string sMethod, string sFile)
        {
            try
            {
                typeof(ToleranceCond).GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oCond, new object[] { sFile });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        [Fact]
        public void ExportedTablesReadBackWithTheirNamesAndLimits()
        {
            TestData.System.LoadSystem();
            var loCond = new ToleranceCond();
            // Table 2 is renamed and its first upper limit changed, so the read-back can tell it
            // apart from the others.
            loCond.SerializeOnly_CustomToleranceTablesList[2].ToleranceTableName = "Shaft";
            loCond.SerializeOnly_CustomToleranceTablesList[2].SerializeOnly_ValueOperationList[0].UpperLimit = 0.25;
            string lsFile = Path.Combine(TestData.DataPath, "tol", "t.gtc");
            Call(loCond, "ExportData", lsFile);

            // A fresh instance is the import target, so the matching values can only come from the
            // file.
            var loRead = new ToleranceCond();
            Call(loRead, "ImportData", lsFile);
            // All 10 tables come back, not only the edited one.
            Assert.Equal(10, loRead.SerializeOnly_CustomToleranceTablesList.Count);
            Assert.Equal("Shaft", loRead.SerializeOnly_CustomToleranceTablesList[2].ToleranceTableName);
            Assert.Equal(0.25, loRead.SerializeOnly_CustomToleranceTablesList[2].SerializeOnly_ValueOperationList[0].UpperLimit, 9);
            // LowerLimit is not touched before export, so -0.05 is the value that table already
            // held.
            Assert.Equal(-0.05, loRead.SerializeOnly_CustomToleranceTablesList[2].SerializeOnly_ValueOperationList[0].LowerLimit, 9);
        }

        [Theory]
        [InlineData(null, "E0000038")]
        [InlineData("not a table", "E0121051")]
        public void ImportOfAMissingOrBrokenFileIsRefused(string sText, string sCode)
        {
            TestData.System.LoadSystem();
            string lsFile = TestData.NewFile("gtc");
            // With null nothing is written, the missing-file case expecting E0000038. Any text is
            // written first and, not being a table, expects E0121051.
            if (sText != null)
            {
                File.WriteAllText(lsFile, sText);
            }
            Assert.Equal(sCode, Assert.Throws<TimsErrorException>(() => Call(new ToleranceCond(), "ImportData", lsFile)).ErrorId);
        }
    }
}
