using System.IO;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.SysCond.FileName;
using Xunit;

namespace ContAna.Tests.Lifecycle
{
    /// <summary>
    /// J01: start and stop of the module as the host does it.
    /// </summary>
    public class ContAnaSystemTests
    {
        [Fact]
        public void StartWithoutBasicOptionDropsTheIniFolderAndStopSavesNothing()
        {
            ContAnaSystem loSystem = TestData.System;
            Directory.CreateDirectory(SystemFileName.ContAnaIniPath());
            File.WriteAllText(Path.Combine(SystemFileName.ContAnaIniPath(), "old.xml"), "<old/>");

            loSystem.LoadSystem();
            Assert.False(Directory.Exists(SystemFileName.ContAnaIniPath()));

            loSystem.StopSystem();
            Assert.False(File.Exists(SystemFileName.ContAnaSystem()));
        }
    }
}
