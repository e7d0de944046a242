using System;
using System.IO;
using System.Linq;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFile.CrdData;
using Brasanor.Selrazo.Tims.Document.Control;
using Brasanor.Selrazo.Tims.Document.Elements;
using Brasanor.Selrazo.Tims.Document.Manager;
using Brasanor.Selrazo.Tims.SystemController;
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

        /// <summary>
        /// The host's start: the system registered (also in the place of the host's CPU system, whose TransferData flag
        /// the double-click run asks for) and loaded; then a new active document (made after loading: it copies the option cond).
        /// </summary>
        public static DocumentControl StartHost()
        {
            SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.ContAna, System);
            SystemControl.AnalysisSystemTable.Register(E_AnalysisSystemType.Cpu, System);
            System.LoadSystem();
            DocumentManager.ActiveDocument = new DocumentControl();
            return DocumentManager.ActiveDocument;
        }

        /// <summary>Saves oData as .cud and opens it again through the system's CRD reader, as the host opens a file.</summary>
        public static IFormData OpenCud(IFormData oData)
        {
            string lsFile = NewFile("cud");
            new CrdWriter().Write(lsFile, oData);
            return System.FormDataReader().OfType<CrdReader>().Single().Read(lsFile);
        }

        /// <summary>A new empty file path in the data folder with the extension sExt.</summary>
        public static string NewFile(string sExt)
        {
            return Path.Combine(DataPath, Guid.NewGuid().ToString("N") + "." + sExt);
        }
    }
}
