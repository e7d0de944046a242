using System.IO;
using System.Threading;
using Brasanor.Selrazo.Tims.SysCond.FileName;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Xunit;

namespace ContAna.Tests.Maintenance
{
    /// <summary>
    /// The host starts the external CAD nominal converter through the system.
    /// </summary>
    public class CadConverterTests
    {
        /// <summary>Without the converter program the start is refused with its error; with it, the program is started.</summary>
        [Fact]
        public void ConverterStartsOnlyWhenItsProgramIsThere()
        {
            var loSystem = TestData.System;
            string lsExe = SystemFileName.CadNominalConverter();
            if (File.Exists(lsExe)) File.Delete(lsExe);
            var loError = Assert.Throws<TimsErrorException>(() => loSystem.StartAnaAssistantProgram());
            Assert.Equal("E0001504", loError.ErrorId);

            string lsMarker = TestData.NewFile("started");
            Directory.CreateDirectory(Path.GetDirectoryName(lsExe));
            File.WriteAllText(lsExe, "#!/bin/sh\necho started > '" + lsMarker + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x '" + lsExe + "'").WaitForExit();
            try
            {
                loSystem.StartAnaAssistantProgram();
                for (int i = 0; i < 50 && !File.Exists(lsMarker); i++) Thread.Sleep(100);
                Assert.True(File.Exists(lsMarker));
            }
            finally
            {
                File.Delete(lsExe);
            }
        }
    }
}
