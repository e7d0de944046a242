/*
 * Tests the module's settings save and read-back, and its start and stop, calling the private
 * static SaveData and LoadData through reflection.
 */
using System.IO;
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.SysCond.FileName;
using Xunit;

namespace ContAna.Tests.Lifecycle
{
    /// <summary>
    /// Start and stop of the module as the host does it.
    /// </summary>
    public class ContAnaSystemTests
    {
        /// <summary>What StopSystem and LoadSystem run behind the licence check: the settings are saved and read back.</summary>
        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            TestData.StartHost();
            string lsFile = TestData.NewFile("xml");
            // The flag is set true, saved, then set false before loading, so a true value
            // afterwards can only come from the file.
            ContAnaSystemCond.GetInstance.GeneralSettingCond.IsAutoContAna = true;
            Call("SaveData", lsFile);
            ContAnaSystemCond.GetInstance.GeneralSettingCond.IsAutoContAna = false;

            Call("LoadData", lsFile);
            Assert.True(ContAnaSystemCond.GetInstance.GeneralSettingCond.IsAutoContAna);
        }

        private static void Call(string sMethod, string sFile)
        {
            // Finds a non-public static method by name and invokes it with the file path as its
            // single argument; a misspelt name gives a null method and a NullReferenceException.
            typeof(ContAnaSystemCond).GetMethod(sMethod, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { sFile });
        }

        [Fact]
        public void StartWithoutBasicOptionDropsTheIniFolderAndStopSavesNothing()
        {
            ContAnaSystem loSystem = TestData.System;
            Directory.CreateDirectory(SystemFileName.ContAnaIniPath());
            // A file is placed in the ini folder so that the folder is not empty when LoadSystem
            // is expected to remove it.
            File.WriteAllText(Path.Combine(SystemFileName.ContAnaIniPath(), "old.xml"), "<old/>");

            loSystem.LoadSystem();
            Assert.False(Directory.Exists(SystemFileName.ContAnaIniPath()));

            loSystem.StopSystem();
            // After StopSystem no system settings file may exist.
            Assert.False(File.Exists(SystemFileName.ContAnaSystem()));
        }
    }
}
