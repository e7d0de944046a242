using System;
using System.IO;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.SysCond.FileName;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ContAna.Tests
{
    /// <summary>
    /// Points the module's data folder at a fresh temporary folder for the whole test run.
    /// </summary>
    public static class TestData
    {
        /// <summary>The data folder of this test run.</summary>
        public static readonly string DataPath = MakeDataPath();

        private static readonly Lazy<ContAnaSystem> moSystem = new Lazy<ContAnaSystem>(() => ContAnaSystem.MakeSystem(true));

        /// <summary>The module's system: the host makes it once per process, so every test shares it.</summary>
        public static ContAnaSystem System
        {
            get
            {
                Assert(DataPath);
                return moSystem.Value;
            }
        }

        private static void Assert(string sPath)
        {
            if (!Directory.Exists(sPath)) throw new InvalidOperationException("no data folder");
        }

        private static string MakeDataPath()
        {
            string lsPath = Path.Combine(Path.GetTempPath(), "contana-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(lsPath);
            Environment.SetEnvironmentVariable(SystemFileName.DATA_FOLDER_VARIABLE, lsPath);
            return lsPath;
        }

        /// <summary>A new empty file path in the data folder with the extension sExt.</summary>
        public static string NewFile(string sExt)
        {
            return Path.Combine(DataPath, Guid.NewGuid().ToString("N") + "." + sExt);
        }
    }
}
